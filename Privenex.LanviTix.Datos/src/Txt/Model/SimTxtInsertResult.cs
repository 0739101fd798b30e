using System.Collections.Generic;
using System.Linq;

namespace Privenex.LanviTix.Txt.Model
{
    /// <summary>
    /// Result of importing one SIM TXT: the new DDT id and the errors of each unit, keyed
    /// "&lt;table&gt;_&lt;position&gt;_&lt;Nart&gt;".
    /// </summary>
    public class SimTxtInsertResult
    {
        public int DDTID { get; set; }
        public Dictionary<string, List<string>> ErrorCollections { get; set; } = new Dictionary<string, List<string>>();
        public Dictionary<string, List<string>> FatalErrorCollections { get; set; } = new Dictionary<string, List<string>>();
        public bool HasFatalErrors => FatalErrorCollections.Any(x => x.Value != null && x.Value.Any());
        public string InnerErrorMessage { get; set; }
        public string UserResultMessage { get; set; }
    }
}
