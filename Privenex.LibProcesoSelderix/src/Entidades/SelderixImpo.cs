using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    /// <summary>
    /// Raiz del XML de importacion de Selderix (request_id, doc_id, doc_tipo y dados_embarque).
    /// Los nombres de las propiedades son los de los elementos del XML, que XML.MapearElemento
    /// busca por reflexion.
    /// </summary>
    [Table("SelderixImpo")]
    public class SelderixImpo
    {
        public SelderixImpo()
        {
            this.dados_embarque = new HashSet<SelderixImpoDadosEmbarque>();
        }

        public int Id { get; set; }
        public Nullable<int> request_id { get; set; }
        public Nullable<int> doc_id { get; set; }
        [StringLength(10)]
        public string doc_tipo { get; set; }
        [ForeignKey("CaratulaSelderix")]
        public string Interno { get; set; }

        public virtual CaratulaSelderix CaratulaSelderix { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarque> dados_embarque { get; set; }
    }

    /// <summary>
    /// Datos del embarque (elemento dados_embarque): aduana, agentes, embalaje, flete, importador,
    /// seguro y transportista.
    /// </summary>
    [Table("SelderixImpoDadosEmbarque")]
    public class SelderixImpoDadosEmbarque
    {
        public SelderixImpoDadosEmbarque()
        {
            this.aduana = new HashSet<SelderixImpoDadosEmbarqueAduana>();
            this.agente_aduanal = new HashSet<SelderixImpoDadosEmbarqueAgenteAduanal>();
            this.agente_carga = new HashSet<SelderixImpoDadosEmbarqueAgenteCarga>();
            this.agente_resp = new HashSet<SelderixImpoDadosEmbarqueAgenteResp>();
            this.embalaje = new HashSet<SelderixImpoDadosEmbarqueEmbalaje>();
            this.flete = new HashSet<SelderixImpoDadosEmbarqueFlete>();
            this.importador = new HashSet<SelderixImpoDadosEmbarqueImportador>();
            this.seguro = new HashSet<SelderixImpoDadosEmbarqueSeguro>();
            this.transportista = new HashSet<SelderixImpoDadosEmbarqueTransportista>();
        }

        public int Id { get; set; }
        public int SelderixImpoId { get; set; }
        [StringLength(1000)]
        public string embarque { get; set; }

        public virtual SelderixImpo SelderixImpo { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueAduana> aduana { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueAgenteAduanal> agente_aduanal { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueAgenteCarga> agente_carga { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueAgenteResp> agente_resp { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueEmbalaje> embalaje { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueFlete> flete { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueImportador> importador { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueSeguro> seguro { get; set; }
        public virtual ICollection<SelderixImpoDadosEmbarqueTransportista> transportista { get; set; }
    }

    /// <summary>
    /// Documento de origen de una aduana (la destinacion anterior, p. ej. el SIMI de una
    /// importacion definitiva).
    /// </summary>
    [Table("SelderixImpoDadosEmbaqueAduanaDocumentoOrigem")]
    public class SelderixImpoDadosEmbaqueAduanaDocumentoOrigem
    {
        public int Id { get; set; }
        public int SelderixImpoDadosEmbarqueAduanaId { get; set; }
        [StringLength(20)]
        public string documento_origem { get; set; }
        [StringLength(1000)]
        public string nr_documento_origem { get; set; }

        public virtual SelderixImpoDadosEmbarqueAduana SelderixImpoDadosEmbarqueAduana { get; set; }
    }
}
