/*
 * Holds one row of many text columns in the class ncm. Each column is a private field named with
 * an underscore and three digits, exposed through a get/set property. The only column with a
 * descriptive name is POSICION_ARANCELARIA. There is no logic: values are stored and returned
 * exactly as assigned, and any column never assigned reads as null rather than as an empty string.
 */
namespace privenex.simi.DAL.Entities
{
    public class ncm
    {
        /// <summary>
        /// The properties carry an "n" prefix because a C# identifier cannot begin with a digit,
        /// while the backing fields can use a leading underscore followed by digits.
        /// </summary>
        private string _001;
        public string n001 { get { return _001; } set { _001 = value; } }

        /// <summary>
        /// Like every column here, this is a string, so any numeric or flag meaning must be parsed
        /// by the caller. A null value must be handled before that parse.
        /// </summary>
        private string _002;
        public string n002 { get { return _002; } set { _002 = value; } }

        private string _003;
        public string n003 { get { return _003; } set { _003 = value; } }

        private string _004;
        public string n004 { get { return _004; } set { _004 = value; } }

        private string _005;
        public string n005 { get { return _005; } set { _005 = value; } }

        private string _006;
        public string n006 { get { return _006; } set { _006 = value; } }

        private string _007;
        public string n007 { get { return _007; } set { _007 = value; } }

        private string _008;
        public string n008 { get { return _008; } set { _008 = value; } }

        private string _009;
        public string n009 { get { return _009; } set { _009 = value; } }

        private string _010;
        public string n100 { get { return _010; } set { _010 = value; } }

        private string _011;
        public string n011 { get { return _011; } set { _011 = value; } }

        private string _012;
        public string n012 { get { return _012; } set { _012 = value; } }

        private string _013;
        public string n013 { get { return _013; } set { _013 = value; } }

        private string _014;
        public string n014 { get { return _014; } set { _014 = value; } }

        private string _015;
        public string n015 { get { return _015; } set { _015 = value; } }

        private string _016;
        public string n016 { get { return _016; } set { _016 = value; } }

        private string _017;
        public string n017 { get { return _017; } set { _017 = value; } }

        private string _018;
        public string n018 { get { return _018; } set { _018 = value; } }

        private string _019;
        public string n019 { get { return _019; } set { _019 = value; } }

        private string _020;
        public string n020 { get { return _020; } set { _020 = value; } }

        private string _021;
        public string n021 { get { return _021; } set { _021 = value; } }

        private string _022;
        public string n022 { get { return _022; } set { _022 = value; } }

        private string _023;
        public string n023 { get { return _023; } set { _023 = value; } }

        private string _024;
        public string n024 { get { return _024; } set { _024 = value; } }

        private string _025;
        public string n025 { get { return _025; } set { _025 = value; } }

        private string _026;
        public string n026 { get { return _026; } set { _026 = value; } }

        private string _027;
        public string n027 { get { return _027; } set { _027 = value; } }

        private string _028;
        public string n028 { get { return _028; } set { _028 = value; } }

        private string _029;
        public string n029 { get { return _029; } set { _029 = value; } }

        private string _030;
        public string n030 { get { return _030; } set { _030 = value; } }

        private string _031;
        public string n031 { get { return _031; } set { _031 = value; } }

        private string _032;
        public string n032 { get { return _032; } set { _032 = value; } }

        private string _033;
        public string n033 { get { return _033; } set { _033 = value; } }

        private string _034;
        public string n034 { get { return _034; } set { _034 = value; } }

        private string _035;
        public string n035 { get { return _035; } set { _035 = value; } }

        private string _036;
        public string n036 { get { return _036; } set { _036 = value; } }

        private string _037;
        public string n037 { get { return _037; } set { _037 = value; } }

        private string _038;
        public string n038 { get { return _038; } set { _038 = value; } }

        private string _039;
        public string n039 { get { return _039; } set { _039 = value; } }

        private string _040;
        public string n040 { get { return _040; } set { _040 = value; } }

        private string _041;
        public string n041 { get { return _041; } set { _041 = value; } }

        private string _042;
        public string n042 { get { return _042; } set { _042 = value; } }

        private string _043;
        public string n043 { get { return _043; } set { _043 = value; } }

        private string _044;
        public string n044 { get { return _044; } set { _044 = value; } }

        private string _045;
        public string n045 { get { return _045; } set { _045 = value; } }

        private string _046;
        public string n046 { get { return _046; } set { _046 = value; } }

        private string _047;
        public string n047 { get { return _047; } set { _047 = value; } }

        private string _048;
        public string n048 { get { return _048; } set { _048 = value; } }

        private string _049;
        public string n049 { get { return _049; } set { _049 = value; } }

        private string _050;
        public string n050 { get { return _050; } set { _050 = value; } }

        private string _051;
        public string n051 { get { return _051; } set { _051 = value; } }

        private string _052;
        public string n052 { get { return _052; } set { _052 = value; } }

        private string _053;
        public string n053 { get { return _053; } set { _053 = value; } }

        private string _054;
        public string n054 { get { return _054; } set { _054 = value; } }

        private string _055;
        public string n055 { get { return _055; } set { _055 = value; } }

        private string _056;
        public string n056 { get { return _056; } set { _056 = value; } }

        private string _057;
        public string n057 { get { return _057; } set { _057 = value; } }

        private string _058;
        public string n058 { get { return _058; } set { _058 = value; } }

        private string _059;
        public string n059 { get { return _059; } set { _059 = value; } }

        private string _060;
        public string n060 { get { return _060; } set { _060 = value; } }

        private string _061;
        public string n061 { get { return _061; } set { _061 = value; } }

        private string _062;
        public string n062 { get { return _062; } set { _062 = value; } }

        private string _063;
        public string n063 { get { return _063; } set { _063 = value; } }

        private string _064;
        public string n064 { get { return _064; } set { _064 = value; } }

        private string _065;
        public string n065 { get { return _065; } set { _065 = value; } }

        private string _066;
        public string n066 { get { return _066; } set { _066 = value; } }

        private string _067;
        public string n067 { get { return _067; } set { _067 = value; } }

        private string _068;
        public string n068 { get { return _068; } set { _068 = value; } }

        private string _069;
        public string n069 { get { return _069; } set { _069 = value; } }

        private string _070;
        public string n070 { get { return _070; } set { _070 = value; } }

        private string _071;
        public string n071 { get { return _071; } set { _071 = value; } }

        private string _072;
        public string n072 { get { return _072; } set { _072 = value; } }

        private string _073;
        public string n073 { get { return _073; } set { _073 = value; } }

        private string _074;
        public string n074 { get { return _074; } set { _074 = value; } }

        private string _075;
        public string n075 { get { return _075; } set { _075 = value; } }

        private string _076;
        public string n076 { get { return _076; } set { _076 = value; } }

        /// <summary>
        /// POSICION_ARANCELARIA has the same name and string type as the property on
        /// ITEMS_ARTICULOS, so rows of the two classes can be matched with plain string equality.
        /// That comparison is exact, so a difference in spacing or punctuation gives no match.
        /// </summary>
        private string _POSICION_ARANCELARIA;
        public string POSICION_ARANCELARIA { get { return _POSICION_ARANCELARIA; } set { _POSICION_ARANCELARIA = value; } }
    }
}
