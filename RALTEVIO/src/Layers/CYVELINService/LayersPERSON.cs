/*
 * Declares data contracts whose wire names and namespace come from the attribute arguments, so the
 * serializer writes Layers.PERSON and Layers.ELAMPARAMS instead of the C# class names.
 * LayersELAMPARAMS and LocCombo declare no members, so they travel as empty elements.
 */
using System.Runtime.Serialization;

namespace Layers.CYVELINService
{
    // The other data contracts of ICyvelinREPService, holding the members that this program sets.

    [DataContract(Name = "Layers.PERSON", Namespace = "http://schemas.datacontract.org/2004/07/Cyvelin_Replication")]
    public class LayersPERSON
    {
        [DataMember] public string NAME { get; set; }
        [DataMember] public string ADDRESS { get; set; }
        [DataMember] public string TEL { get; set; }
        [DataMember] public string PostalCcode { get; set; }
        [DataMember] public string NationCode { get; set; }
        [DataMember] public string PersonType { get; set; }
        /// <summary>
        /// This is an int, so a city code that is never set is sent as 0 rather than left out.
        /// </summary>
        [DataMember] public int wCITYCODE { get; set; }
    }

    [DataContract(Name = "Layers.ELAMPARAMS", Namespace = "http://schemas.datacontract.org/2004/07/Cyvelin_Replication")]
    public class LayersELAMPARAMS
    {
    }

    [DataContract(Name = "LocCombo", Namespace = "http://schemas.datacontract.org/2004/07/Cyvelin_Replication")]
    public class LocCombo
    {
    }
}
