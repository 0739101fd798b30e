/*
 * Record of a file that may be tied to a virtual machine and a session, with its path, hash, and
 * downloaded and deleted flags.
 */
namespace Privenex.Coordinador.Interfaces.Models
{
    public class VmFile
    {
        public int Id { get; set; }

        public string FileName { get; set; }
        
        public string FilePath { get; set; }

        public int? VmId { get; set; }

        public int? SessionId { get; set; }

        public string Hash { get; set; }

        public bool Downloaded { get; set; }

        public bool Deleted { get; set; }
    }

}
