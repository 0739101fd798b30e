using System;

namespace Privenex.Util.Crud
{
    /// <summary>
    /// Modo en que se abre un formulario de alta/baja/modificacion.
    /// </summary>
    public enum CRUD
    {
        Select,
        Insert,
        Update,
        Delete,
        MAINTENANCE
    }

    /// <summary>
    /// Botones de la barra de herramientas de un formulario. Cada All* junta los botones que no se
    /// usan en ese modo.
    /// </summary>
    [Flags]
    public enum eToolBar
    {
        Insert = 1,
        Update = 2,
        Delete = 4,
        Select = 8,
        Search = 16,
        Save = 32,
        Print = 64,
        Open = 128,
        Close = 256,
        Configuration = 512,
        EmailGo = 1024,
        ScheduleAdd = 2048,
        ScheduleEdit = 4096,
        ScheduleDelete = 8192,
        AllInsert = Update | Delete | Select | Search | Print | Open | Configuration | EmailGo | ScheduleAdd | ScheduleEdit | ScheduleDelete,
        AllUpdate = Insert | Delete | Select | Search | Print | Open | Configuration | EmailGo | ScheduleAdd | ScheduleEdit | ScheduleDelete,
        AllDelete = Insert | Update | Select | Search | Save | Print | Open | Configuration | EmailGo | ScheduleAdd | ScheduleEdit | ScheduleDelete,
        AllSelect = Insert | Update | Delete | Search | Print | Open | Configuration | EmailGo | ScheduleAdd | ScheduleEdit | ScheduleDelete
    }

    /// <summary>
    /// Parametros que un formulario pasa a otro que abre.
    /// </summary>
    public class Parameters
    {
    }

    /// <summary>
    /// Formulario que abre a otro (su padre) y le devuelve el objeto elegido.
    /// </summary>
    public interface IParameters
    {
        void setSelectedObject(object value);
        object getSelectedObject();
        void setParameters(Parameters value);
        Parameters getParameters();
        void setParent(IParameters parent, CRUD paramMode);
        IParameters getParent();
        bool isCancel();
        void cancel(bool value);
    }

    /// <summary>
    /// Argumentos de busqueda (dos identificadores; -1 = sin filtro).
    /// </summary>
    public interface ICRUD
    {
        int getID();
        int getID2();
    }
}
