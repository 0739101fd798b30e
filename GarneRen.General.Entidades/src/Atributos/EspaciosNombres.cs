// Espacios de nombres que los archivos de entidades importan con "using" sin usar ningún tipo de ellos.
namespace GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums { }
namespace GarneRen.General.Entidades.Atributos.Plantilla { }
namespace GarneRen.General.Entidades.Atributos.DataBinding.Attributes { }
