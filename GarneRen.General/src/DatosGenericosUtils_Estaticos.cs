/*
 * Turns short codes found in customs and trade records into readable Spanish descriptions. It also
 * yields ISO 3166-1 alpha-2 country codes, hex display colors for dispatch channels and a fixed
 * list of measurement units. Every method is static and keeps no state, so no setup or call order
 * is needed: each runs an ordered chain of equality checks and returns on the first match.
 * Unmatched input mostly comes back unchanged, so a result can go straight to a display field; the
 * color method falls back to black and the settlement-concept method to an empty string instead.
 * The unit list and the unit lookup hold the same code/name pairs and must be kept in step.
 */
using GarneRen.General.Entidades.Rensatix;
using System;
using System.Collections.Generic;

namespace GarneRen.General
{
    /// <summary>
    /// The class has no fields, so no call depends on an earlier one and results depend only on the
    /// argument. Rensatix_UnidadMedida, from the imported namespace, is the only project type it
    /// touches, and only in the unit list.
    /// </summary>
    public static class DatosGenericosUtils_Estaticos
    {
        /// <summary>
        /// Maps a one-letter refund status to its label by exact, case-sensitive string comparison
        /// with no trimming, so "p" or "P " are not recognized and come back as given. A null code
        /// fails every comparison without throwing and is returned as null, because == on strings
        /// accepts null operands. Example: "A" yields "Reintegro a Autorizar", while an unlisted
        /// "X" yields "X".
        /// </summary>
        public static string ObtenerReintegroPorCodigo(string Codigo)
        {
            // Checks run top to bottom and the first equal key returns. The five keys here are
            // distinct letters, so reordering these lines would not change any result.
            if (Codigo == "P")
                return "Devolucion Generada";
            if (Codigo == "O")
                return "Otro";
            if (Codigo == "A")
                return "Reintegro a Autorizar";
            if (Codigo == "C")
                return "Reintegro Observado";
            if (Codigo == "T")
                return "Transferido";
            // Because the fallback is the input itself, a caller cannot tell a translated label
            // from an unknown code by its type. Comparing the result with the argument is the only
            // way to detect a miss, and that test breaks if a label ever equals its own key.
            return Codigo;

        }

        /// <summary>
        /// Translates a three-digit customs office code into the office name. Unlike the letter
        /// lookups, each comparison trims the argument first, so " 017" and "017 " both give
        /// "CORDOBA". The trim affects only the comparison, and an unmatched code is returned with
        /// its original spacing. The code must keep its leading zeros: matching is on text, not
        /// numbers, so "17" matches nothing and is returned as "17".
        /// </summary>
        public static string ObtenerAduanaPorCodigo(string Codigo)
        {
            // This null test guards the Trim calls below, which would throw NullReferenceException
            // on a null argument. With it, null skips the whole table and is returned as null.
            if (Codigo != null)
            {
                // Trim is computed again for every comparison, so a miss creates one trimmed copy
                // per listed key before falling through. Caching the trimmed value once would keep
                // the same results, because the trim never alters Codigo itself.
                if (Codigo.Trim() == "000") return("ADMINISTRACION CTRAL");
                if (Codigo.Trim() == "001") return("BS.AS.(CAPITAL)");
                if (Codigo.Trim() == "003") return("BAHIA BLANCA");
                if (Codigo.Trim() == "004") return("BARILOCHE");
                if (Codigo.Trim() == "008") return("CAMPANA");
                if (Codigo.Trim() == "010") return("BARRANQUERAS");
                if (Codigo.Trim() == "012") return("CLORINDA");
                if (Codigo.Trim() == "013") return("COLON");
                if (Codigo.Trim() == "014") return("COMODORO RIVADAVIA");
                if (Codigo.Trim() == "015") return("CONCEPCION DEL URUGU");
                if (Codigo.Trim() == "016") return("CONCORDIA");
                if (Codigo.Trim() == "017") return("CORDOBA");
                if (Codigo.Trim() == "018") return("CORRIENTES");
                if (Codigo.Trim() == "019") return("PUERTO DESEADO");
                if (Codigo.Trim() == "020") return("DIAMANTE");
                if (Codigo.Trim() == "023") return("ESQUEL");
                if (Codigo.Trim() == "024") return("FORMOSA");
                if (Codigo.Trim() == "025") return("GOYA");
                if (Codigo.Trim() == "026") return("GUALEGUAYCHU");
                if (Codigo.Trim() == "029") return("IGUAZU");
                if (Codigo.Trim() == "031") return("JUJUY");
                if (Codigo.Trim() == "033") return("LA PLATA");
                if (Codigo.Trim() == "034") return("LA QUIACA");
                if (Codigo.Trim() == "037") return("MAR DEL PLATA");
                if (Codigo.Trim() == "038") return("MENDOZA");
                if (Codigo.Trim() == "040") return("NECOCHEA");
                if (Codigo.Trim() == "041") return("PARANA");
                if (Codigo.Trim() == "042") return("PASO DE LOS LIBRES");
                if (Codigo.Trim() == "045") return("POCITOS");
                if (Codigo.Trim() == "046") return("POSADAS");
                if (Codigo.Trim() == "047") return("PUERTO MADRYN");
                if (Codigo.Trim() == "048") return("RIO GALLEGOS");
                if (Codigo.Trim() == "049") return("RIO GRANDE");
                if (Codigo.Trim() == "052") return("ROSARIO");
                if (Codigo.Trim() == "053") return("SALTA");
                if (Codigo.Trim() == "054") return("SAN JAVIER");
                if (Codigo.Trim() == "055") return("SAN JUAN");
                if (Codigo.Trim() == "057") return("SAN LORENZO");
                if (Codigo.Trim() == "058") return("S.MARTIN DE LOS ANDE");
                if (Codigo.Trim() == "059") return("SAN NICOLAS");
                if (Codigo.Trim() == "060") return("SAN PEDRO");
                if (Codigo.Trim() == "061") return("SANTA CRUZ");
                if (Codigo.Trim() == "062") return("SANTA FE");
                if (Codigo.Trim() == "066") return("TINOGASTA");
                if (Codigo.Trim() == "067") return("USHUAIA");
                if (Codigo.Trim() == "069") return("VILLA CONSTITUCION");
                if (Codigo.Trim() == "073") return("EZEIZA");
                if (Codigo.Trim() == "074") return("TUCUMAN");
                if (Codigo.Trim() == "075") return("NEUQUEN");
                if (Codigo.Trim() == "076") return("ORAN");
                if (Codigo.Trim() == "078") return("SAN RAFAEL");
                if (Codigo.Trim() == "079") return("LA RIOJA");
                if (Codigo.Trim() == "080") return("SAN ANTONIO OESTE");
                if (Codigo.Trim() == "082") return("BERNARDO DE YRIGOYEN");
                if (Codigo.Trim() == "083") return("SAN LUIS");
                if (Codigo.Trim() == "084") return("SANTO TOME");
                if (Codigo.Trim() == "085") return("VILLA REGINA");
                if (Codigo.Trim() == "086") return("OBERA");
                if (Codigo.Trim() == "087") return("CALETA OLIVIA");
                if (Codigo.Trim() == "088") return("GENERAL DEHEZA");
                if (Codigo.Trim() == "089") return("SANTIAGO DEL ESTERO");
                if (Codigo.Trim() == "090") return("GENERAL PICO");
                if (Codigo.Trim() == "091") return("BS.AS. NORTE");
                if (Codigo.Trim() == "092") return("BS.AS. SUR");
                // Not every key falls in one contiguous block: after "099" the table jumps to
                // "258", "266", "267", "800" and "999". Any value in the gaps, such as "100" or
                // "500", falls through and is returned as passed.
                if (Codigo.Trim() == "099") return("MULTIADUANA");
                if (Codigo.Trim() == "258") return("Z.F. GENERAL PICO");
                if (Codigo.Trim() == "266") return("Z.F. CORONEL ROSALES");
                if (Codigo.Trim() == "267") return("ZF CONCEP. DEL URUG.");
                if (Codigo.Trim() == "800") return("ADUANA DESBORDE DJAI");
                if (Codigo.Trim() == "999") return("EXTERIOR - EXPORTAC.");
            }
            // This line is reached both for null and for any trimmed code not in the table. In the
            // second case the untrimmed argument is returned, for example " 100 " with its spaces.
            return Codigo;
        }

        /// <summary>
        /// Maps a single-character transport mode code, "1" through "9" or "A", to its name.
        /// Comparison is exact and untrimmed, so the key must be exactly that one character: "04"
        /// or " 4" are returned unchanged rather than as "Camion". Lower-case "a" does not match
        /// "A". A null argument is returned as null.
        /// </summary>
        public static string ObtenerTransportePorCodigo(string Codigo)
        {
            if (Codigo == "1")
                return "Propios Medios";
            if (Codigo == "2")
                return "Avion";

            if (Codigo == "3")
                return "Ferrocarril";
            if (Codigo == "4")
                return "Camion";
            if (Codigo == "5")
                return "Arreo";
            if (Codigo == "6")
                return "Jangada";
            if (Codigo == "7")
                return "Oleoductor/Gasoducto";
            if (Codigo == "8")
                return "Acuatico";
            if (Codigo == "9")
                return "Conductor Electrico";
            // "A" is the only non-digit key in this table. Since == is ordinal and case-sensitive,
            // a caller holding lower-case codes must upper-case them first to get "Via Postal".
            if (Codigo == "A")
                return "Via Postal";
            // Unmatched codes, including the empty string and null, are returned unchanged, the
            // same convention used by the refund and customs office lookups.
            return Codigo;

        }

        /// <summary>
        /// Resolves a SIM country code to a country or territory name. Most keys are three-digit
        /// strings, but the same chain also handles two-letter keys and one key with a trailing
        /// space, so it serves as a combined lookup for foreign places and domestic provinces.
        /// Matching is exact and case-sensitive with no trimming. The chain returns on the first
        /// equal key, so a new entry placed below an identical key would never be reached.
        /// </summary>
        public static string ObtenerPaisPorCodigoSIM(string CodigoSIM)
        {
            // Example: "203" matches this first check and returns "Brasil" at once. "200" must
            // fail many comparisons before it reaches the line that returns "Argentina". The cost
            // grows with a key's position, but the result does not depend on it.
            if (CodigoSIM == "203")
                return "Brasil";
            if (CodigoSIM == "208")
                return "Chile";
            if (CodigoSIM == "205")
                return "Colombia";
            if (CodigoSIM == "210")
                return "Ecuador";
            if (CodigoSIM == "221")
                return "Paraguay";
            if (CodigoSIM == "225")
                return "Uruguay";
            if (CodigoSIM == "438")
                return "Alemania";
            if (CodigoSIM == "406")
                return "Bélgica";
            if (CodigoSIM == "204")
                return "Canadá";
            if (CodigoSIM == "310")
                return "China";
            if (CodigoSIM == "308")
                return "Corea Democrática";
            if (CodigoSIM == "309")
                return "Corea Republicana";
            if (CodigoSIM == "409")
                return "Dinamarca";
            if (CodigoSIM == "410")
                return "España";
            if (CodigoSIM == "212")
                return "Estados Unidos";
            if (CodigoSIM == "312")
                return "Filipinas";

            // Names in this early part of the table use mixed case and accents, such as
            // "Finlandia" and "Hungría". The later entries switch to upper case.
            if (CodigoSIM == "411")
                return "Finlandia";
            if (CodigoSIM == "412")
                return "Francia";
            if (CodigoSIM == "423")
                return "Holanda";
            if (CodigoSIM == "341")
                return "Hong Kong";
            if (CodigoSIM == "414")
                return "Hungría";
            if (CodigoSIM == "315")
                return "India";
            if (CodigoSIM == "316")
                return "Indonesia";
            if (CodigoSIM == "417")
                return "Italia";
            if (CodigoSIM == "320")
                return "Japón";
            if (CodigoSIM == "326")
                return "Malasia";


            if (CodigoSIM == "218")
                return "Mexico";
            if (CodigoSIM == "422")
                return "Noruega";
            if (CodigoSIM == "332")
                return "Pakistán";
            if (CodigoSIM == "424")
                return "Polonia";
            if (CodigoSIM == "425")
                return "Portugal";
            if (CodigoSIM == "426")
                return "Reino Unido";
            if (CodigoSIM == "451")
                return "República Checa";
            if (CodigoSIM == "427")
                return "Rumania";
            if (CodigoSIM == "444")
                return "Rusia";
            if (CodigoSIM == "333")
                return "Singapur";
            if (CodigoSIM == "159")
                return "Sudáfrica";
            if (CodigoSIM == "429")
                return "Suecia";
            if (CodigoSIM == "430")
                return "Suiza";
            if (CodigoSIM == "313")
                return "Taiwán";
            if (CodigoSIM == "335")
                return "Thailandia";
            if (CodigoSIM == "436")
                return "Turquía";
            if (CodigoSIM == "445")
                return "Ucrania";
            if (CodigoSIM == "337")
                return "Vietnam";
            if (CodigoSIM == "345")
                return "Bangladesh";
            if (CodigoSIM == "202")
                return "Bolivia";
            if (CodigoSIM == "346")
                return "Brunei";
            if (CodigoSIM == "407")
                return "Bulgaria";
            if (CodigoSIM == "306")
                return "Camboya";
            if (CodigoSIM == "448")
                return "Eslovaquia";
            if (CodigoSIM == "449")
                return "Eslovenia";
            if (CodigoSIM == "324")
                return "Laos";
            if (CodigoSIM == "453")
                return "Montenegro";
            if (CodigoSIM == "304")
                return "Myanmar";
            if (CodigoSIM == "222")
                return "Perú";
            if (CodigoSIM == "454")
                return "Serbia";
            if (CodigoSIM == "307")
                return "Sri Lanka";
            if (CodigoSIM == "226")
                return "Venezuela";
            if (CodigoSIM == "128")
                return "Islas Mauricio";
            if (CodigoSIM == "344")
                return "Macao";
            if (CodigoSIM == "405")
                return "Austria";
            if (CodigoSIM == "331")
                return "Emiratos Arabes Unidos";
            if (CodigoSIM == "319")
                return "Israel";
            if (CodigoSIM == "419")
                return "Luxemburgo";
            if (CodigoSIM == "113")
                return "Egipto";
            if (CodigoSIM == "413")
                return "Grecia";
            if (CodigoSIM == "201")
                return "Barbados";
            if (CodigoSIM == "206")
                return "Costa Rica";
            if (CodigoSIM == "211")
                return "El Salvador";
            if (CodigoSIM == "415")
                return "Irlanda";
            if (CodigoSIM == "416")
                return "Islandia";
            if (CodigoSIM == "321")
                return "Jordania";
            if (CodigoSIM == "420")
                return "Malta";
            if (CodigoSIM == "131")
                return "Nigeria";
            if (CodigoSIM == "423")
                return "Países Bajos";
            if (CodigoSIM == "209")
                return "República Dominicana";
            if (CodigoSIM == "302")
                return "Arabia Saudita";
            if (CodigoSIM == "501")
                return "Australia";
            if (CodigoSIM == "303")
                return "Bahrein";
            if (CodigoSIM == "213")
                return "Guatemala";
            if (CodigoSIM == "127")
                return "Marruecos";
            if (CodigoSIM == "220")
                return "Panamá";
            if (CodigoSIM == "401")
                return "Albania";
            if (CodigoSIM == "446")
                return "Bosnia Herzegovina";
            if (CodigoSIM == "447")
                return "Croacia";
            if (CodigoSIM == "207")
                return "Cuba";
            if (CodigoSIM == "217")
                return "Jamaica";
            if (CodigoSIM == "450")
                return "Macedonia";
            if (CodigoSIM == "149")
                return "Angola";
            if (CodigoSIM == "102")
                return "Argelia";
            if (CodigoSIM == "112")
                return "Benín";
            if (CodigoSIM == "103")
                return "Botswana";
            if (CodigoSIM == "101")
                return "Burkina Faso";
            if (CodigoSIM == "104")
                return "Burundi";
            if (CodigoSIM == "150")
                return "Cabo Verde";
            if (CodigoSIM == "105")
                return "Camerún";
            if (CodigoSIM == "111")
                return "Chad";
            if (CodigoSIM == "155")
                return "Comoras";
            if (CodigoSIM == "108")
                return "Congo";
            if (CodigoSIM == "110")
                return "Costa de Marfil";
            if (CodigoSIM == "153")
                return "Djibouti";
            if (CodigoSIM == "160")
                return "Eritrea";
            if (CodigoSIM == "161")
                return "Etiopía";
            if (CodigoSIM == "115")
                return "Gabón";
            if (CodigoSIM == "116")
                return "Gambia";
            if (CodigoSIM == "117")
                return "Ghana";
            if (CodigoSIM == "118")
                return "Guinea";
            if (CodigoSIM == "156")
                return "Guinea Bissau";
            if (CodigoSIM == "119")
                return "Guinea Ecuatorial";
            if (CodigoSIM == "120")
                return "Kenya";
            if (CodigoSIM == "121")
                return "Lesotho";
            if (CodigoSIM == "122")
                return "Liberia";
            if (CodigoSIM == "123")
                return "Libia";
            if (CodigoSIM == "124")
                return "Madagascar";
            if (CodigoSIM == "125")
                return "Malawi";
            if (CodigoSIM == "126")
                return "Mali";
            if (CodigoSIM == "129")
                return "Mauritania";

            if (CodigoSIM == "151")
                return "Mozambique";
            if (CodigoSIM == "158")
                return "Namibia";
            if (CodigoSIM == "130")
                return "Niger";
            if (CodigoSIM == "107")
                return "República Centroafricana";
            if (CodigoSIM == "108")
                return "República Democrática del Congo";
            if (CodigoSIM == "133")
                return "Rwanda";
            if (CodigoSIM == "157")
                return "Santo Tomé y Príncipe";
            if (CodigoSIM == "134")
                return "Senegal";
            if (CodigoSIM == "152")
                return "Seychelles";
            if (CodigoSIM == "135")
                return "Sierra Leona";
            if (CodigoSIM == "136")
                return "Somalía";
            if (CodigoSIM == "162")
                return "Sudán";
            if (CodigoSIM == "137")
                return "Swazilandia";
            if (CodigoSIM == "139")
                return "Tanzania";
            if (CodigoSIM == "140")
                return "Togo";
            if (CodigoSIM == "141")
                return "Túnez";
            if (CodigoSIM == "142")
                return "Uganda";
            if (CodigoSIM == "144")
                return "Zambia";
            if (CodigoSIM == "132")
                return "Zimbabwe";
            if (CodigoSIM == "442")
                return "Lituania";
            if (CodigoSIM == "325")
                return "Libano";
            if (CodigoSIM == "334")
                return "Siria";
            // The country this data is handled from has its own SIM code, "200", and is resolved
            // like any other key. Callers do not need a special case for it.
            if (CodigoSIM == "200")
                return "Argentina";
            if (CodigoSIM == "352")
                return "Kazajstan";
            // Keys "198" and "197" return region labels, "Indeterminado (Africa)" and "Resto
            // (Africa)", rather than a country. A returned name that is not a country is therefore
            // a successful lookup, not a miss.
            if (CodigoSIM == "198")
                return "Indeterminado (Africa)";
            if (CodigoSIM == "197")
                return "Resto (Africa)";
            if (CodigoSIM == "317")
                return "Iraq";
            // From about here most names are upper case and several are cut-down strings such as
            // "ANT HOLADESAS T PA B". Code that compares, sorts or matches on the returned names
            // should not assume one casing or spelling across the table.
            if (CodigoSIM == "242")
                return "ARUBA";
            if (CodigoSIM == "241")
                return "ANT HOLADESAS T PA B";
            if (CodigoSIM == "109")
                return "REP DEM CONGO EXZAIR";
            if (CodigoSIM == "351")
                return "GEORGIA";
            if (CodigoSIM == "509")
                return "T V A FRANCIA (OCEAN";
            if (CodigoSIM == "215")
                return "HAITI";
            if (CodigoSIM == "504")
                return "NUEVA ZELANDIA";
            if (CodigoSIM == "322")
                return "QATAR";
            if (CodigoSIM == "224")
                return "TRINIDAD Y TOBAGO";
            if (CodigoSIM == "227")
                return "T V A REINO UNIDO AM";
            if (CodigoSIM == "233")
                return "DOMINICA";
            // Several keys in this stretch, such as "282", "280" and "251", return names beginning
            // with "ZF" or "Z.F." rather than a country name. A caller grouping results by country
            // cannot rely on the name alone.
            if (CodigoSIM == "265")
                return "SECTOR ANTARTICO ARG";
            if (CodigoSIM == "282")
                return "ZF LIBERTAD (URUGUAY";
            if (CodigoSIM == "283")
                return "ZFZONAMERICA.EXMONTV";
            if (CodigoSIM == "219")
                return "NICARAGUA";
            if (CodigoSIM == "261")
                return "ZF PUNTA ARENAS (CHI";
            if (CodigoSIM == "250")
                return "TIERRA DEL FUEGO AAE";
            if (CodigoSIM == "240")
                return "GRANADA";
            if (CodigoSIM == "223")
                return "PUERTO RICO(EST ASOC";
            if (CodigoSIM == "280")
                return "ZF COLONIA (URUGUAY)";
            if (CodigoSIM == "284")
                return "ZF NVA HELVECIA (URU";
            if (CodigoSIM == "229")
                return "T V A FRANCIA, AMER";
            if (CodigoSIM == "441")
                return "LETONIA";
            if (CodigoSIM == "295")
                return "MAR TER ARG/ZONA E E";
            if (CodigoSIM == "281")
                return "ZF FLORIDA (URUGUAY)";
            if (CodigoSIM == "251")
                return "ZF LA PLATA (BS AS)";
            if (CodigoSIM == "239")
                return "BAHAMAS";
            if (CodigoSIM == "258")
                return "ZF GRAL PICO L PAMPA";
            if (CodigoSIM == "147")
                return "T VINC A FRANCIA,AFR";
            if (CodigoSIM == "323")
                return "KUWAIT";
            if (CodigoSIM == "435")
                return "CHIPRE";
            if (CodigoSIM == "440")
                return "ESTONIA";
            if (CodigoSIM == "328")
                return "OMAN";
            if (CodigoSIM == "350")
                return "AZERBAIJAN";
            if (CodigoSIM == "349")
                return "ARMENIA";
            if (CodigoSIM == "439")
                return "BIELORRUSIA";
            if (CodigoSIM == "237")
                return "ANTIGUA Y BARBUDA";
            if (CodigoSIM == "234")
                return "SANTA LUCIA";
            if (CodigoSIM == "511")
                return "T V A USA (OCEANIA)";
            if (CodigoSIM == "348")
                return "REP. DE YEMEN";
            if (CodigoSIM == "318")
                return "IRAN";
            if (CodigoSIM == "443")
                return "MOLDAVIA";
            if (CodigoSIM == "330")
                return "NEPAL";
            if (CodigoSIM == "301")
                return "AFGANISTAN";
            if (CodigoSIM == "520")
                return "MARSHALL,ISLAS";
            if (CodigoSIM == "270")
                return "ZF COLON (PANAMA)";
            if (CodigoSIM == "353")
                return "KIRGISTAN";
            if (CodigoSIM == "232")
                return "SURINAME";
            if (CodigoSIM == "291")
                return "ZF MANAOS (BRASIL)";
            if (CodigoSIM == "418")
                return "LIECHTENSTEIN";
            if (CodigoSIM == "421")
                return "MONACO";
            if (CodigoSIM == "356")
                return "UZBEKISTAN";
            if (CodigoSIM == "428")
                return "SAN MARINO";
            if (CodigoSIM == "285")
                return "ZF NVA PALMIRA (URUG";
            if (CodigoSIM == "498")
                return "INDET.(EUROPA)";
            // "BA " is the only key with a trailing space. Because nothing is trimmed, "BA " gives
            // "BUENOS AIRES", while "BA" without the space matches nothing and is returned as
            // "BA".
            if (CodigoSIM == "BA ")
                return "BUENOS AIRES";
            if (CodigoSIM == "354")
                return "TAYIKISTAN";
            if (CodigoSIM == "260")
                return "ZF IQUIQUE (CHILE)";
            if (CodigoSIM == "256")
                return "Z.F.CORDOBA";
            if (CodigoSIM == "286")
                return "ZF RIO NEGRO URUGUAY";
            if (CodigoSIM == "404")
                return "ANDORRA";
            if (CodigoSIM == "257")
                return "Z.F.MENDOZA";
            if (CodigoSIM == "238")
                return "S.CRISTOBAL Y NEVIS";
            if (CodigoSIM == "355")
                return "TURKMENISTAN";
            if (CodigoSIM == "298")
                return "INDET.(AMERICA)";
            if (CodigoSIM == "252")
                return "ZF.JUSTO DARACT S LU";
            // The two-letter keys from "AZ" to "ZA" return province names, for example "CF" gives
            // "CAPITAL FEDERAL" and "ZA" gives "MENDOZA". They share one string space with the
            // three-digit keys but cannot collide with them, because their lengths differ.
            if (CodigoSIM == "AZ")
                return "SANTA CRUZ";
            if (CodigoSIM == "CA")
                return "CATAMARCA";
            if (CodigoSIM == "CF")
                return "CAPITAL FEDERAL";
            if (CodigoSIM == "CT")
                return "CHUBUT";
            if (CodigoSIM == "ER")
                return "ENTRE RIOS";
            if (CodigoSIM == "FO")
                return "FORMOSA";
            if (CodigoSIM == "HA")
                return "CHACO";
            // Input "IN" returns "INDETERMINADO". The same two letters appear as the output "IN"
            // of the ISO lookup for key "315", so input keys and ISO outputs are separate code
            // systems even where the strings coincide.
            if (CodigoSIM == "IN")
                return "INDETERMINADO";
            if (CodigoSIM == "JU")
                return "JUJUY";
            if (CodigoSIM == "LP")
                return "LA PAMPA";
            if (CodigoSIM == "LR")
                return "LA RIOJA";
            if (CodigoSIM == "MI")
                return "MISIONES";
            if (CodigoSIM == "NE")
                return "NEUQUEN";
            if (CodigoSIM == "NN")
                return "SAN JUAN";
            if (CodigoSIM == "OB")
                return "CORDOBA";
            if (CodigoSIM == "RN")
                return "RIO NEGRO";
            if (CodigoSIM == "RR")
                return "CORRIENTES";
            if (CodigoSIM == "SA")
                return "SALTA";
            if (CodigoSIM == "SE")
                return "SANTIAGO DEL ESTERO";
            if (CodigoSIM == "SF")
                return "SANTA FE";
            if (CodigoSIM == "SL")
                return "SAN LUIS";
            if (CodigoSIM == "TF")
                return "TIERRA DEL FUEGO";
            if (CodigoSIM == "TN")
                return "TUCUMAN";
            if (CodigoSIM == "ZA")
                return "MENDOZA";
            // After the province block the three-digit keys resume in no sorted order. A new entry
            // can go anywhere in the chain, as long as its key does not already appear above it.
            if (CodigoSIM == "216")
                return "Honduras";
            if (CodigoSIM == "214")
                return "GUYANA";
            if (CodigoSIM == "998")
                return "INDET.(CONTINENTE)";
            if (CodigoSIM == "236")
                return "Belice";
            if (CodigoSIM == "357")
                return "GAZA Y JERICO";
            if (CodigoSIM == "505")
                return "VANATU";
            if (CodigoSIM == "513")
                return "PAPUA NUEVA GUINEA";
            if (CodigoSIM == "329")
                return "MONGOLIA";
            if (CodigoSIM == "235")
                return "SAN VICENTE Y LAS GRANADINAS";
            if (CodigoSIM == "327")
                return "MALDIVAS ISLAS";
            if (CodigoSIM == "163")
                return "SUDAN DEL SUR";
            if (CodigoSIM == "518")
                return "SALOMON,ISLAS";
            if (CodigoSIM == "231")
                return "TER.VINCULADOS A ESTADOS UNIDOS";
            if (CodigoSIM == "512")
                return "FIJI, ISLAS";
            if (CodigoSIM == "289")
                return "ZF PUNTA PEREIRA URU";
            if (CodigoSIM == "507")
                return "TERRITORIO VINCULADOS A AUSTRALIA";
            if (CodigoSIM == "259")
                return "Z.F.COMODO.RIVADAVIA";
            if (CodigoSIM == "288")
                return "ZF SAN JOSE (URUGUAY";
            if (CodigoSIM == "398")
                return "INDET.(ASIA)";
            if (CodigoSIM == "264")
                return "Z.F. PUERTO IGUAZU";
            if (CodigoSIM == "146")
                return "T VINC A ESPANA AFR.";
            if (CodigoSIM == "433")
                return "T V A REINO UNIDO EU";
            if (CodigoSIM == "296")
                return "RIOS NAC ARG NAV INT";
            if (CodigoSIM == "521")
                return "MARIANAS,ISLAS";
            if (CodigoSIM == "305")
                return "BUTAN";
            if (CodigoSIM == "271")
                return "Z.F.STA CRUZ SIERRA";
            if (CodigoSIM == "508")
                return "T V A REINO UNIDO OC";
            if (CodigoSIM == "254")
                return "ISLAS MALVINAS";
            if (CodigoSIM == "244")
                return "Curazao";
            if (CodigoSIM == "245")
                return "SAN MATIN (P HOLAND)";
            if (CodigoSIM == "253")
                return "ZF RIO GALLEGOS S CR";
            if (CodigoSIM == "255")
                return "Z.F.TUCUMAN";
            if (CodigoSIM == "262")
                return "Z.F.SALTA";
            if (CodigoSIM == "263")
                return "Z.F.PASO D/L LIBRES";
            if (CodigoSIM == "266")
                return "Z.F. CORONEL ROSALES";
            if (CodigoSIM == "267")
                return "ZF CONCEP.DEL URUG. ENTRE RIOS";
            if (CodigoSIM == "272")
                return "ZONA FRANCA PACIFICO";
            if (CodigoSIM == "287")
                return "ZF RIVERA (URUGUAY)";
            if (CodigoSIM == "358")
                return "TIMOR ORIENTAL";
            if (CodigoSIM == "431")
                return "SANTA SEDE(VATICANO)";
            if (CodigoSIM == "503")
                return "NAURU";
            if (CodigoSIM == "506")
                return "SAMOA OCCIDENTAL";
            if (CodigoSIM == "510")
                return "T V A NVA ZELANDA OC";
            if (CodigoSIM == "514")
                return "KIRIBATI, ISLAS";
            if (CodigoSIM == "515")
                return "MICRONESIA,EST.FEDER";
            if (CodigoSIM == "516")
                return "PALAU";
            if (CodigoSIM == "517")
                return "TUVALU";
            if (CodigoSIM == "519")
                return "TONGA";
            if (CodigoSIM == "598")
                return "INDET.(OCEANIA)";

            // Any string not listed above is returned as given, including a lower-case province
            // key like "cf" and a key with extra spaces like " 203".
            return CodigoSIM;
        }

        /// <summary>
        /// Converts a SIM country code into an ISO 3166-1 alpha-2 country code, using the same keys
        /// as ObtenerPaisPorCodigoSIM so both can be applied to one field. Results are of three
        /// kinds: a two-letter code for mapped countries, an empty string for many listed keys with
        /// no code here, or the input itself for keys not listed at all. Callers that need a real
        /// code must test for both the empty string and a result equal to the input.
        /// </summary>
        public static string ObtenerPaisCodigoAlfa2ISOPorCodigoSIM(string CodigoSIM)
        {
            // Example: "203" returns "BR", matching the "Brasil" that ObtenerPaisPorCodigoSIM
            // gives for the same key. A key added to one table normally needs a matching entry in
            // the other.
            if (CodigoSIM == "203")
                return "BR";
            if (CodigoSIM == "208")
                return "CL";
            if (CodigoSIM == "205")
                return "CO";
            if (CodigoSIM == "210")
                return "EC";
            if (CodigoSIM == "221")
                return "PY";
            if (CodigoSIM == "225")
                return "UY";
            if (CodigoSIM == "438")
                return "DE";
            if (CodigoSIM == "406")
                return "BE";
            // The output "CA" here is the country code for key "204". It is unrelated to the input
            // key "CA", which the name table resolves to "CATAMARCA" and which this table maps to
            // an empty string further down.
            if (CodigoSIM == "204")
                return "CA";
            if (CodigoSIM == "310")
                return "CN";
            if (CodigoSIM == "308")
                return "KP";
            if (CodigoSIM == "309")
                return "KR";
            if (CodigoSIM == "409")
                return "DK";
            if (CodigoSIM == "410")
                return "ES";
            if (CodigoSIM == "212")
                return "US";
            if (CodigoSIM == "312")
                return "PH";

            if (CodigoSIM == "411")
                return "FI";
            if (CodigoSIM == "412")
                return "FR";
            if (CodigoSIM == "423")
                return "NL";
            if (CodigoSIM == "341")
                return "HK";
            if (CodigoSIM == "414")
                return "HU";
            if (CodigoSIM == "315")
                return "IN";
            if (CodigoSIM == "316")
                return "ID";
            if (CodigoSIM == "417")
                return "IT";
            if (CodigoSIM == "320")
                return "JP";
            if (CodigoSIM == "326")
                return "MY";


            if (CodigoSIM == "218")
                return "MX";
            if (CodigoSIM == "422")
                return "NO";
            if (CodigoSIM == "332")
                return "PK";
            if (CodigoSIM == "424")
                return "PL";
            if (CodigoSIM == "425")
                return "PT";
            // Key "426" yields "GB" while its Spanish name is "Reino Unido", so the ISO codes
            // cannot be derived from the names. Each entry has to be written by hand.
            if (CodigoSIM == "426")
                return "GB";
            if (CodigoSIM == "451")
                return "CZ";
            if (CodigoSIM == "427")
                return "RO";
            if (CodigoSIM == "444")
                return "RU";
            if (CodigoSIM == "333")
                return "SG";
            // Key "159" yields "ZA". The input "ZA", a province key for "MENDOZA" in the name
            // table, yields an empty string below, another case where an output string equals an
            // unrelated input key.
            if (CodigoSIM == "159")
                return "ZA";
            if (CodigoSIM == "429")
                return "SE";
            if (CodigoSIM == "430")
                return "CH";
            if (CodigoSIM == "313")
                return "TW";
            if (CodigoSIM == "335")
                return "TH";
            if (CodigoSIM == "436")
                return "TR";
            if (CodigoSIM == "445")
                return "UA";
            if (CodigoSIM == "337")
                return "VN";
            if (CodigoSIM == "345")
                return "BD";
            if (CodigoSIM == "202")
                return "BO";
            if (CodigoSIM == "346")
                return "BN";
            if (CodigoSIM == "407")
                return "BG";
            if (CodigoSIM == "306")
                return "KH";
            if (CodigoSIM == "448")
                return "SK";
            if (CodigoSIM == "449")
                return "SI";
            if (CodigoSIM == "324")
                return "LA";
            if (CodigoSIM == "453")
                return "ME";
            if (CodigoSIM == "304")
                return "MM";
            if (CodigoSIM == "222")
                return "PE";
            if (CodigoSIM == "454")
                return "RS";
            if (CodigoSIM == "307")
                return "LK";
            if (CodigoSIM == "226")
                return "VE";
            if (CodigoSIM == "128")
                return "MU";
            if (CodigoSIM == "344")
                return "MO";
            if (CodigoSIM == "405")
                return "AT";
            if (CodigoSIM == "331")
                return "AE";
            if (CodigoSIM == "319")
                return "IL";
            if (CodigoSIM == "419")
                return "LU";
            if (CodigoSIM == "113")
                return "EG";
            if (CodigoSIM == "413")
                return "GR";
            if (CodigoSIM == "201")
                return "BB";
            if (CodigoSIM == "206")
                return "CR";
            if (CodigoSIM == "211")
                return "SV";
            if (CodigoSIM == "415")
                return "IE";
            if (CodigoSIM == "416")
                return "IS";
            if (CodigoSIM == "321")
                return "JO";
            if (CodigoSIM == "420")
                return "MT";
            if (CodigoSIM == "131")
                return "NG";
            if (CodigoSIM == "423")
                return "NL";
            if (CodigoSIM == "209")
                return "DO";
            if (CodigoSIM == "302")
                return "SA";
            if (CodigoSIM == "501")
                return "AU";
            if (CodigoSIM == "303")
                return "BH";
            if (CodigoSIM == "213")
                return "GT";
            if (CodigoSIM == "127")
                return "MA";
            if (CodigoSIM == "220")
                return "PA";
            if (CodigoSIM == "401")
                return "AL";
            if (CodigoSIM == "446")
                return "BA";
            if (CodigoSIM == "447")
                return "HR";
            if (CodigoSIM == "207")
                return "CU";
            if (CodigoSIM == "217")
                return "JM";
            if (CodigoSIM == "450")
                return "MK";
            if (CodigoSIM == "149")
                return "AO";
            if (CodigoSIM == "102")
                return "DZ";
            if (CodigoSIM == "112")
                return "BJ";
            if (CodigoSIM == "103")
                return "BW";
            if (CodigoSIM == "101")
                return "BF";
            if (CodigoSIM == "104")
                return "BI";
            if (CodigoSIM == "150")
                return "CV";
            if (CodigoSIM == "105")
                return "CM";
            if (CodigoSIM == "111")
                return "TD";
            if (CodigoSIM == "155")
                return "KM";
            if (CodigoSIM == "108")
                return "CG";
            if (CodigoSIM == "110")
                return "CI";
            if (CodigoSIM == "153")
                return "DJ";
            if (CodigoSIM == "160")
                return "ER";
            if (CodigoSIM == "161")
                return "ET";
            if (CodigoSIM == "115")
                return "GA";
            if (CodigoSIM == "116")
                return "GM";
            if (CodigoSIM == "117")
                return "GH";
            if (CodigoSIM == "118")
                return "GN";
            if (CodigoSIM == "156")
                return "GW";
            if (CodigoSIM == "119")
                return "GQ";
            if (CodigoSIM == "120")
                return "KE";
            if (CodigoSIM == "121")
                return "LS";
            if (CodigoSIM == "122")
                return "LR";
            if (CodigoSIM == "123")
                return "LY";
            if (CodigoSIM == "124")
                return "MG";
            if (CodigoSIM == "125")
                return "MW";
            if (CodigoSIM == "126")
                return "ML";
            if (CodigoSIM == "129")
                return "MR";

            if (CodigoSIM == "151")
                return "MZ";
            if (CodigoSIM == "158")
                return "NA";
            if (CodigoSIM == "130")
                return "NE";
            if (CodigoSIM == "107")
                return "CF";
            if (CodigoSIM == "108")
                return "CD";
            if (CodigoSIM == "133")
                return "RW";
            if (CodigoSIM == "157")
                return "ST";
            if (CodigoSIM == "134")
                return "SN";
            if (CodigoSIM == "152")
                return "SC";
            if (CodigoSIM == "135")
                return "SL";
            if (CodigoSIM == "136")
                return "SO";
            if (CodigoSIM == "162")
                return "SD";
            if (CodigoSIM == "137")
                return "SZ";
            if (CodigoSIM == "139")
                return "TZ";
            if (CodigoSIM == "")
                return "";
            if (CodigoSIM == "")
                return "";
            if (CodigoSIM == "")
                return "";
            if (CodigoSIM == "140")
                return "TG";
            if (CodigoSIM == "141")
                return "TN";
            if (CodigoSIM == "142")
                return "UG";
            if (CodigoSIM == "144")
                return "ZM";
            if (CodigoSIM == "132")
                return "ZW";
            if (CodigoSIM == "442")
                return "LT";
            if (CodigoSIM == "325")
                return "LB";
            if (CodigoSIM == "334")
                return "SY";
            if (CodigoSIM == "200")
                return "AR";
            if (CodigoSIM == "352")
                return "KZ";
            if (CodigoSIM == "")
                return "NZ";
            if (CodigoSIM == "")
                return "TH";
            if (CodigoSIM == "")
                return "";
            // The region keys "198" and "197" give an empty string, consistent with the name table
            // labelling them as regions rather than countries.
            if (CodigoSIM == "198")
                return "";
            if (CodigoSIM == "197")
                return "";
            if (CodigoSIM == "317")
                return "IQ";
            if (CodigoSIM == "")
                return "SR";
            if (CodigoSIM == "")
                return "";
            if (CodigoSIM == "")
                return "";
            if (CodigoSIM == "")
                return "TT";
            if (CodigoSIM == "")
                return "";
            if (CodigoSIM == "242")
                return "";
            if (CodigoSIM == "241")
                return "";
            if (CodigoSIM == "109")
                return "";
            if (CodigoSIM == "351")
                return "";
            if (CodigoSIM == "509")
                return "";
            if (CodigoSIM == "215")
                return "";
            if (CodigoSIM == "504")
                return "";
            if (CodigoSIM == "322")
                return "";
            // "224" returns "TT", one of the few keys in this later run that still maps to a
            // two-letter code. Most of the keys that follow return an empty string.
            if (CodigoSIM == "224")
                return "TT";
            if (CodigoSIM == "227")
                return "";
            if (CodigoSIM == "233")
                return "";
            if (CodigoSIM == "265")
                return "";
            if (CodigoSIM == "282")
                return "";
            if (CodigoSIM == "283")
                return "";
            if (CodigoSIM == "219")
                return "";
            if (CodigoSIM == "261")
                return "";
            if (CodigoSIM == "250")
                return "";
            if (CodigoSIM == "240")
                return "";
            if (CodigoSIM == "223")
                return "";
            if (CodigoSIM == "280")
                return "";
            if (CodigoSIM == "284")
                return "";
            if (CodigoSIM == "229")
                return "";
            if (CodigoSIM == "441")
                return "";
            if (CodigoSIM == "295")
                return "";
            if (CodigoSIM == "281")
                return "";
            if (CodigoSIM == "251")
                return "";
            if (CodigoSIM == "239")
                return "";
            if (CodigoSIM == "258")
                return "";
            if (CodigoSIM == "147")
                return "";
            if (CodigoSIM == "323")
                return "";
            if (CodigoSIM == "435")
                return "";
            if (CodigoSIM == "440")
                return "";
            if (CodigoSIM == "328")
                return "";
            if (CodigoSIM == "350")
                return "";
            if (CodigoSIM == "349")
                return "";
            if (CodigoSIM == "439")
                return "";
            if (CodigoSIM == "237")
                return "";
            if (CodigoSIM == "234")
                return "";
            if (CodigoSIM == "511")
                return "";
            if (CodigoSIM == "348")
                return "";
            if (CodigoSIM == "318")
                return "";
            if (CodigoSIM == "443")
                return "";
            if (CodigoSIM == "330")
                return "";
            if (CodigoSIM == "301")
                return "";
            if (CodigoSIM == "520")
                return "";
            if (CodigoSIM == "270")
                return "";
            if (CodigoSIM == "353")
                return "";
            if (CodigoSIM == "232")
                return "";
            if (CodigoSIM == "291")
                return "";
            if (CodigoSIM == "418")
                return "";
            if (CodigoSIM == "421")
                return "";
            if (CodigoSIM == "356")
                return "";
            if (CodigoSIM == "428")
                return "";
            if (CodigoSIM == "285")
                return "";
            if (CodigoSIM == "498")
                return "";
            // "BA " with its trailing space is matched exactly, as in the name table, and gives an
            // empty string. "BA" without the space is not listed and comes back unchanged.
            if (CodigoSIM == "BA ")
                return "";
            if (CodigoSIM == "354")
                return "";
            if (CodigoSIM == "260")
                return "";
            if (CodigoSIM == "256")
                return "";
            if (CodigoSIM == "286")
                return "";
            if (CodigoSIM == "404")
                return "";
            if (CodigoSIM == "257")
                return "";
            if (CodigoSIM == "238")
                return "";
            if (CodigoSIM == "355")
                return "";
            if (CodigoSIM == "298")
                return "";
            if (CodigoSIM == "252")
                return "";
            // Every two-letter province key from "AZ" to "ZA" returns an empty string. A province
            // is thus distinguishable from an unknown key, which would come back as itself.
            if (CodigoSIM == "AZ")
                return "";
            if (CodigoSIM == "CA")
                return "";
            if (CodigoSIM == "CF")
                return "";
            if (CodigoSIM == "CT")
                return "";
            if (CodigoSIM == "ER")
                return "";
            if (CodigoSIM == "FO")
                return "";
            if (CodigoSIM == "HA")
                return "";
            if (CodigoSIM == "IN")
                return "";
            if (CodigoSIM == "JU")
                return "";
            if (CodigoSIM == "LP")
                return "";
            if (CodigoSIM == "LR")
                return "";
            if (CodigoSIM == "MI")
                return "";
            if (CodigoSIM == "NE")
                return "";
            if (CodigoSIM == "NN")
                return "";
            if (CodigoSIM == "OB")
                return "";
            if (CodigoSIM == "RN")
                return "";
            if (CodigoSIM == "RR")
                return "";
            if (CodigoSIM == "SA")
                return "";
            if (CodigoSIM == "SE")
                return "";
            if (CodigoSIM == "SF")
                return "";
            if (CodigoSIM == "SL")
                return "";
            if (CodigoSIM == "TF")
                return "";
            if (CodigoSIM == "TN")
                return "";
            if (CodigoSIM == "ZA")
                return "";
            if (CodigoSIM == "216")
                return "";
            if (CodigoSIM == "214")
                return "";
            if (CodigoSIM == "998")
                return "";
            if (CodigoSIM == "236")
                return "";
            if (CodigoSIM == "357")
                return "";
            if (CodigoSIM == "505")
                return "";
            if (CodigoSIM == "513")
                return "";
            if (CodigoSIM == "329")
                return "";
            if (CodigoSIM == "235")
                return "";
            if (CodigoSIM == "327")
                return "";
            if (CodigoSIM == "163")
                return "";
            if (CodigoSIM == "518")
                return "";
            if (CodigoSIM == "231")
                return "";
            if (CodigoSIM == "512")
                return "";
            if (CodigoSIM == "289")
                return "";
            if (CodigoSIM == "507")
                return "";
            if (CodigoSIM == "259")
                return "";
            if (CodigoSIM == "288")
                return "";
            if (CodigoSIM == "398")
                return "";
            if (CodigoSIM == "264")
                return "";
            if (CodigoSIM == "146")
                return "";
            if (CodigoSIM == "433")
                return "";
            if (CodigoSIM == "296")
                return "";
            if (CodigoSIM == "521")
                return "";
            if (CodigoSIM == "305")
                return "";
            if (CodigoSIM == "271")
                return "";
            if (CodigoSIM == "508")
                return "";
            if (CodigoSIM == "254")
                return "";
            if (CodigoSIM == "244")
                return "";
            if (CodigoSIM == "253")
                return "";
            if (CodigoSIM == "255")
                return "";
            if (CodigoSIM == "262")
                return "";
            if (CodigoSIM == "263")
                return "";
            if (CodigoSIM == "266")
                return "";
            if (CodigoSIM == "267")
                return "";
            if (CodigoSIM == "272")
                return "";
            if (CodigoSIM == "287")
                return "";
            if (CodigoSIM == "358")
                return "";
            if (CodigoSIM == "431")
                return "";
            if (CodigoSIM == "503")
                return "";
            if (CodigoSIM == "506")
                return "";
            if (CodigoSIM == "510")
                return "";
            if (CodigoSIM == "514")
                return "";
            if (CodigoSIM == "515")
                return "";
            if (CodigoSIM == "516")
                return "";
            if (CodigoSIM == "517")
                return "";
            if (CodigoSIM == "519")
                return "";
            if (CodigoSIM == "598")
                return "";
            if (CodigoSIM == "245")
                return "";

            // Keys listed in neither branch, such as "999", come back unchanged. A three-character
            // result here does not mean a valid ISO code was found.
            return CodigoSIM;
        }

        /// <summary>
        /// Gives a dispatch channel label from a one-letter code, trimming and upper-casing before
        /// comparing, so " v", "V" and "v " all give "Verde". ToUpper without arguments uses the
        /// current culture. Null is returned as null because of the outer check, and an unknown
        /// letter comes back exactly as passed, spaces included.
        /// </summary>
        public static string ObtenerCanalDespachoPorCodigo(string Codigo)
        {
            if (Codigo != null)
            {
                // Trim and ToUpper are recomputed for each of the three checks. The outer null
                // test must stay, since both calls throw NullReferenceException on null.
                if (Codigo.Trim().ToUpper() == "V")
                    return "Verde";
                if (Codigo.Trim().ToUpper() == "N")
                    return "Naranja";
                if (Codigo.Trim().ToUpper() == "R")
                    return "Rojo";
            }
            // Both null and unrecognized codes reach this return. Unlike
            // ObtenerColorCanalDespachoPorCodigo, the result here can be null.
            return Codigo;
        }

        /// <summary>
        /// Returns a hex color for the same channel codes as ObtenerCanalDespachoPorCodigo, with
        /// the same trimming and upper-casing, so a label and its color can be chosen from one
        /// value. Example: "n " gives "#ff6a00". Null, empty and unknown codes all yield "#000000",
        /// so the result is never null and can always be used as a color string.
        /// </summary>
        public static string ObtenerColorCanalDespachoPorCodigo(string Codigo)
        {
            if (Codigo != null)
            {
                // Each color is a "#" followed by six hex digits, the form HTML and CSS accept
                // directly. A new channel needs both a label here-style entry and a color entry.
                if (Codigo.Trim().ToUpper() == "V")
                    return "#00ce1b";
                if (Codigo.Trim().ToUpper() == "N")
                    return "#ff6a00";
                if (Codigo.Trim().ToUpper() == "R")
                    return "#d10000";
            }
            // This default also covers codes that ObtenerCanalDespachoPorCodigo returns unchanged,
            // so an unknown channel shows its raw text in black.
            return "#000000";
        }

        /// <summary>
        /// Maps a currency code to its name. Keys are three-character strings, mostly zero-padded
        /// digits plus the letter key "DOL". They are compared exactly without trimming, so "60" or
        /// " 060" miss and are returned as given, while "060" gives "EURO". The null check only
        /// skips the table; null returns null.
        /// </summary>
        public static string ObtenerDivisaPorCodigo(string Codigo)
        {
            if (Codigo != null)
            {
                if (Codigo == "025") return("DINAR");
                if (Codigo == "024") return("CORONA CHECA");
                // "DOL" is the only alphabetic key among the numeric ones. Callers holding numeric
                // currency codes get no entry for it and receive their code back.
                if (Codigo == "DOL") return("DOLAR ESTADOUNIDENSE");
                if (Codigo == "016") return("CORONAS SUECAS");
                if (Codigo == "028") return("FLORIN(ANTILLAS HOLA");
                if (Codigo == "015") return("CORONAS NORUEGAS");
                if (Codigo == "035") return("NUEVO SOL PERUANO");
                if (Codigo == "007") return("FLORINES HOLANDESES");
                if (Codigo == "017") return("CHELINES AUSTRIACOS");
                if (Codigo == "022") return("MARCOS FINLANDESES");
                if (Codigo == "029") return("GUARANI");
                if (Codigo == "023") return("BOLIVAR");
                if (Codigo == "006") return("MARCOS ALEMANES");
                if (Codigo == "013") return("ESCUDOS PORTUGUESES");
                if (Codigo == "063") return("DOLAR NEOZELANDES");
                if (Codigo == "008") return("FRANCOS BELGAS");
                if (Codigo == "026") return("DOLAR AUSTRALIANO");
                if (Codigo == "032") return("PESO COLOMBIANO");
                if (Codigo == "004") return("LIRAS ITALIANAS");
                if (Codigo == "060") return("EURO");
                if (Codigo == "003") return("FRANCOS FRANCESES");
                if (Codigo == "009") return("FRANCOS SUIZOS");
                if (Codigo == "062") return("RUBLO RUSO");
                if (Codigo == "019") return("YENS");
                if (Codigo == "033") return("PESO CHILENO");
                if (Codigo == "011") return("PESOS URUGUAYOS");
                if (Codigo == "012") return("REAL");
                if (Codigo == "034") return("RAND");
                if (Codigo == "010") return("PESOS MEJICANOS");
                if (Codigo == "018") return("DOLAR CANADIENSE");
                if (Codigo == "021") return("LIBRA ESTERLINA");
                if (Codigo == "027") return("DRACMA");
                if (Codigo == "005") return("PESETAS");
                if (Codigo == "031") return("PESO BOLIVIANO");
                if (Codigo == "030") return("SHEKEL(ISRAEL)");
                if (Codigo == "014") return("CORONAS DANESAS");
                if (Codigo == "061") return("YUAN");
            }
            // Unknown and null codes are returned unchanged. The keys are in no numeric order, so
            // checking whether a code is listed means scanning the whole block.
            return Codigo;
        }

        /// <summary>
        /// Expands a three-letter sale-condition code such as "FOB" or "CIF" into a short Spanish
        /// description. Comparison is exact and case-sensitive, so "fob" or "FOB " is returned
        /// unchanged. Null input skips the table and is returned as null.
        /// </summary>
        public static string ObtenerCondicionVentaPorCodigo(string Codigo)
        {
            if (Codigo != null)
            {
                if (Codigo == "CFR") return("COS.Y FLE.(PUE CONV)");
                if (Codigo == "CIF") return("COSTO,SEGURO Y FLETE");
                if (Codigo == "CIP") return("TRANSP.SEG.HASTA...");
                if (Codigo == "CPT") return("TRANSP.PAGADO HASTA");
                if (Codigo == "DAP") return("ENTR.LUGAR DESIGNADO");
                if (Codigo == "DAT") return("ENTREGADO E/TERMINAL");
                if (Codigo == "DDP") return("ENTREG.DER.PAGADOS");
                if (Codigo == "EXW") return("EN FABRICA");
                if (Codigo == "FAS") return("LIBRE COSTADO BUQUE");
                if (Codigo == "FCA") return("FRANCO TRANSPORTISTA");
                if (Codigo == "FOB") return("LIBRE PUESTA A BORDO");
                // "MUL" returns "MULTIPLES COND VENTA", a value for several conditions at once
                // rather than a single trade term. Code that treats every result as one condition
                // needs to handle it separately.
                if (Codigo == "MUL") return("MULTIPLES COND VENTA");
            }
            // Any code not in the twelve keys above, including an empty string, falls through to
            // this return unchanged.
            return Codigo;
        }

        /// <summary>
        /// Translates a regime or reason code into its description. Keys vary in length and include
        /// dots, slashes, hyphens and spaces, for example "DTO. 237/14" and "E40.1A/1". All must
        /// match exactly, including case and inner spacing. Unknown and null codes are returned as
        /// given.
        /// </summary>
        public static string ObtenerMotivoPorCodigo(string Codigo)
        {
            if (Codigo != null)
            {
                if (Codigo == "BIENES-CAP") return("BIENES DE CAPITAL RADICACION DEFINITIVA ZONA FRANC");
                if (Codigo == "CONCE-MINE") return("CONCENTRADO DE MINERALES");
                // "CONSIGNACI1" and "CONSIGNACIO" differ only in their last character and map to
                // different descriptions. Any normalization applied by a caller must keep that
                // character intact.
                if (Codigo == "CONSIGNACI1") return("EXPORT EN CONSIG RES.171/06 MEYP");
                if (Codigo == "CONSIGNACIO") return("EXPORTACION EN CONSIGNACION");
                if (Codigo == "D.237/14IMP") return("REG. ESP. IMP. TEMP. DE MATERIAL PALEONTOLOOGICO");
                if (Codigo == "D1330/04-A6") return("Decreto 1330/04 Articulo N  6");
                if (Codigo == "D1330/04-A7") return("Decreto 1330/04 Articulo N  7");
                if (Codigo == "D1330/04-A8") return("Decreto 1330/04 Articulo N  8");
                if (Codigo == "D1508-AC-FL") return("D1508/07 Via acuatica o fluvial Plazo 3 meses");
                if (Codigo == "D1508-AE-TE") return("D1508/07 Via aerea o terrestre Plazo 1 mes");
                if (Codigo == "D1508-TR-AC") return("D1508/07 Via terrestre con ingreso al territorio v");
                if (Codigo == "D25/70-A14") return("DECRETO N 25/70 ANEXO 14");
                if (Codigo == "D25/70-A15") return("DECRETO N 25/70 ANEXO 15");
                if (Codigo == "D25/70-A16") return("DECRETO N  25/70 ANEXO 16");
                // The returned text for "D25/70-A6" begins with a tab character ("\t"). That tab
                // is part of the result, so it reaches any display or comparison that uses it.
                if (Codigo == "D25/70-A6") return("\tDECRETO N  25/70 ANEXO 6");
                if (Codigo == "DTO. 237/14") return("REG. ESP. EXP. TEMP. DE MATERIAL PALEONTOLOOGICO");
                // The "E40." keys and the "I31." keys further down form parallel sets. For
                // example, "E40.1A" and "I31.1A" return the same description, so only the key, not
                // the text, tells the two apart.
                if (Codigo == "E40.1A") return("BIENES DE CAPITAL PARA PROCESOS ECONOMICOS");
                if (Codigo == "E40.1A/1") return("MOLDES / MATRICES");
                if (Codigo == "E40.1B") return("EXPOSICION/FERIA/CONGRESO/COMPETENCIA DEPORTIVA O");
                if (Codigo == "E40.1B/1") return("CUADROS/COLECCIONES/FILATELIA");
                if (Codigo == "E40.1C") return("MUESTRAS COMERCIALES QUE CUMPLAN C/ART 40.1C-D1001");
                if (Codigo == "E40.1D") return("MAQUINAS/APARATOS P/ENSAYOS/PRUEBAS/CONTROLES O DE");
                if (Codigo == "E40.1D/1") return("MAQUINAS/APARATOS EN ESPERA DE REPARACION DE MERCA");
                if (Codigo == "E40.1E") return("AERONAVES/EMBARACCIONES DEPORTIVAS/AUTOMOVILES/BIC");
                if (Codigo == "E40.1F") return("ENVASES Y EMBALAJES");
                if (Codigo == "E40.1G") return("PALLETS/CONTENEDORES");
                if (Codigo == "E40.1H") return("MATERIAL PEDAGOGICO/CIENTIFICO S/ART 40.1H-D1001");
                if (Codigo == "E40.1I") return("ELEMENTOS DE DECORACION/VESTUARIOS/ACCESORIOS, PAR");
                if (Codigo == "E40.1J") return("DIBUJOS/PROYECTOS/MODELOS P/FABRICAR MERCADERIAS");
                if (Codigo == "E40.3") return("MERCADERIA PARA TRANSFORMACION,ELEBORACION,MEZCLA");
                if (Codigo == "E40.5") return("OTRAS MERCADERIAS ART.40 PTO. DTO 1001/82");
                if (Codigo == "E40.5/1") return("ANIMALES DE PEDRIGEE P/REPRODUCCION");
                if (Codigo == "E40.5/2") return("MASTERS DE VIDEO Y/O AUDIO P/TIRAJE DE COPIAS");
                if (Codigo == "E40.5/3") return("MATRICES FOTOTIPIA P/IMPRESION LIBROS/REVISTAS");
                if (Codigo == "E40.5/4") return("CINTAS DE PELICULAS CINEMATOGRAFICAS P/TIRAJE DE C");
                // Because "I31.1A" and "E40.1A" share a description, reversing a description to a
                // key is ambiguous. Code that needs the key must keep it alongside the text.
                if (Codigo == "I31.1A") return("BIENES DE CAPITAL PARA PROCESOS ECONOMICOS");
                if (Codigo == "I31.1A/1") return("MOLDES/MATRICES");
                if (Codigo == "I31.1A/2") return("AERONAVES-PLAZO SEGUN CONTRATO-DTO.2052/77");
                if (Codigo == "I31.1B") return("EXPOSICION/FERIA/CONGRESO/COMP0TENCIA DEPORT.Y OTR");
                if (Codigo == "I31.1B/1") return("CUADROS/COLECCIONES/FILATELIA");
                if (Codigo == "I31.1C") return("MUESTRAS COMERCIALES QUE CUMPLAN CON EL ART.31 1C");
                if (Codigo == "I31.1D") return("APARATOS/MAQUINAS P/ENSAYOS/PRUEBA/CONTROL O DEMO");
                if (Codigo == "I31.1D/1") return("MAQUINAS/APARATOS EN ESPERA DE REPARACION DE MERCA");
                if (Codigo == "I31.1E") return("AERONAVES/EMBARCACIONES DEPORTIVAS AUTOMO/BICICLET");
                if (Codigo == "I31.1F") return("ENVASES Y EMBALAJES");
                if (Codigo == "I31.1G") return("PALLETS/CONTENEDORES (EXCLUIDOS LAS IMPORTACIONES");
                if (Codigo == "I31.1H") return("MATERIAL PEDAGOGICO/CIENTIFICO S/ATR 31.1H DECRETO");
                if (Codigo == "I31.1I") return("ELEMENTOS DE DECORACION/VESTUARIOS ACCESORIOS PART");
                if (Codigo == "I31.1J") return("DIBUJOS/PROYECTOS/MODELOS P/FABRICAR MERC.");
                if (Codigo == "I31.3") return("MERCADERIA PARA TRANSFORMACION/ELABORACION/COMBINA");
                if (Codigo == "I31.5") return("OTRAS MERCADERIAS (DECRETO 1001/82 ART. 31 PTO.5)");
                if (Codigo == "I31.5/1") return("ANIMALES DE PEDRIGEE P/REPRODUCCION");
                if (Codigo == "I31.5/2") return("MASTERS DE VIDEO Y/O AUDIO P/TIRAJE DE COPIAS");
                if (Codigo == "I31.5/3") return("MATRICES DE FOTOCOPIA P/IMPRESION LIBROS/REVISTAS");
                if (Codigo == "I31.5/4") return("CINTAS DE PELICULAS CINEMATOGRAFICAS P/TIRAJE DE C");
                // Keys beginning with "PA" return descriptions starting with "PART", with several
                // of them cut off mid-word. They are matched like any other key, exactly and
                // case-sensitively.
                if (Codigo == "PA.DTO25/70") return("PART-FRANQUICIA DIPLOMATICA DTO 25/70");
                if (Codigo == "PA31.1B1001") return("PART-Bienes destinados a exposicion, feria, compet");
                if (Codigo == "PA31.1D1001") return("PART- Maquinas y aparatos para ensayos o controles");
                if (Codigo == "PA31.1DINTI") return("PART-Intervencion INTI- Maq. y aparatos para ensay");
                if (Codigo == "PA31.1E1001") return("PART-MErcaderia destinada a ser utilizada por el v");
                if (Codigo == "PA31.1F1001") return("PART- Envases y embalajes");
                if (Codigo == "PA31.1G1001") return("PART- Contenedores y paletas (pallets)");
                if (Codigo == "PA31.1H1001") return("PART-Material pedagogico y material cientifico");
                if (Codigo == "PA31.5.1001") return("PART- Otras mercaderias en el marco del apartado 1");
                if (Codigo == "PARTDTO.237") return("PART-Importacion temporal de Restos Paleontologico");
                if (Codigo == "PARTITMUDRP") return("PART- Imp. temporal de mudanza de ciudadanos extra");
                if (Codigo == "PARTVEHIARG") return("PARTICULARES-IMP.TEMP.VEHIC.DE TURISTA ARG. RESID.");
                if (Codigo == "PARTVEHIEXT") return("PARTICULARES-IMP.TEMP.VEHIC.DE TURISTA EXTRANJERO");
                if (Codigo == "PMDEPAL") return("Plataf. Marinas-Ingr. a Dep. de Almacenamiento");
                if (Codigo == "PMETEM") return("Plataf. Marinas-Egreso Temp. desde T.N. a Pl. Mari");
                if (Codigo == "PRECIO-REVI") return("PRECIOS REVISABLES");
                if (Codigo == "PRE-REV-ENE") return("Precios Revisables para la Exportación de energía");
                if (Codigo == "R2420ART2") return("Res.Gral.2420.Plazo 90 dias corridos.combustible.");
                if (Codigo == "RAF") return("REGIMEN DE ADUANA FACTORIA");
                if (Codigo == "REP-709/99") return("REPARACION-AAE-RESOL709/99");
                if (Codigo == "REPCONT1281") return("Repuestos p/ reparacion de contenedores R1281/87");
                if (Codigo == "ROEVERD365F") return("ROE VERDE 365 DIAS PLAZO FIJO");
                if (Codigo == "ROEVERD365V") return("ROE VERDE 365 DIAS P.VARIABLE");
                if (Codigo == "ROEVERDE180") return("ROE VERDE RESOL ONCCA 2846");
                // "ROEVERDE45" returns the same text as "ROEVERDE180". Distinct keys with equal
                // descriptions are allowed, since the lookup only runs from key to text.
                if (Codigo == "ROEVERDE45") return("ROE VERDE RESOL ONCCA 2846");
                if (Codigo == "TRAB180") return("TRASBORDO PLAZO 180 DIAS RG486 Y 3433 AFIP");
                if (Codigo == "TRAB360") return("TRASBORDO PLAZO 360 DIAS RG170 Y 3433 AFIP");
                if (Codigo == "TRANSITO") return("TRANSITO");
                if (Codigo == "TRASBORDO") return("TRASBORDO PLAZO 66 DIAS RG614 Y 3433 AFIP");
                if (Codigo == "TRASLADO") return("TRASLADOS DE MERCADERIAS");
                if (Codigo == "TRASLADORAF") return("TRASLADO REG.ADUANA FACTORIA");
                if (Codigo == "ZONA-FRANCA") return("INGRESO A ZONA FRANCA");
            }
            // Unmatched and null codes are returned unchanged, so the result is a description only
            // when the key is listed above.
            return Codigo;
        }

        /// <summary>
        /// Builds a fresh list of measurement units on every call, so a caller may add, remove or
        /// reorder items without affecting later calls. It holds 47 entries in ascending Codigo
        /// order, with gaps such as 12, 13 and 19 where no unit exists. The pairs match
        /// ObtenerUnidadMedidaPorCodigo; a unit added or renamed in one must be changed in the
        /// other, or a code picked from this list would not translate back to the same name.
        /// </summary>
        public static List<Rensatix_UnidadMedida> ObtenerUnidadesMedida()
        {
            // Each call allocates a new list and 47 new objects. A caller that needs the list
            // often can keep one result instead of calling repeatedly.
            List<Rensatix_UnidadMedida> l = new List<Rensatix_UnidadMedida>();

            l.Add(new Rensatix_UnidadMedida() { Codigo = 1, Nombre = "KILOGRAMO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 2, Nombre = "METROS" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 3, Nombre = "METRO CUADRADO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 4, Nombre = "METRO CUBICO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 5, Nombre = "LITROS" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 6, Nombre = "1000 KILOWATT HORA" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 7, Nombre = "UNIDAD" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 8, Nombre = "PAR" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 9, Nombre = "DOCENA" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 10, Nombre = "QUILATE" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 11, Nombre = "MILLAR" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 14, Nombre = "GRAMO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 15, Nombre = "MILIMETRO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 16, Nombre = "MMCUBICO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 17, Nombre = "KILOMETRO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 18, Nombre = "HECTOLITRO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 20, Nombre = "CENTIMETRO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 25, Nombre = "JGO.PQT.MAZO NAIPES" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 27, Nombre = "CMCUBICO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 29, Nombre = "TONELADA" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 30, Nombre = "DAMCUBICO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 31, Nombre = "HMCUBICO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 32, Nombre = "KMCUBICO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 33, Nombre = "MICROGRAMO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 34, Nombre = "NANOGRAMO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 35, Nombre = "PICOGRAMO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 41, Nombre = "MILIGRAMO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 47, Nombre = "MILILITRO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 48, Nombre = "CURIE" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 49, Nombre = "MILICURIE" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 50, Nombre = "MICROCURIE" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 51, Nombre = "UIACTHOR" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 52, Nombre = "MUIACTHOR" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 53, Nombre = "KGBASE" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 54, Nombre = "GRUESA" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 61, Nombre = "KG.BRUTO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 62, Nombre = "UIACTANT" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 63, Nombre = "MUIACTANT" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 64, Nombre = "UIACTIG" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 65, Nombre = "MUIACTIG" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 66, Nombre = "KGACTIVO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 67, Nombre = "GRACTIVO" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 68, Nombre = "GRAMO BASE" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 69, Nombre = "U.INTER.ACT.ATCOAG" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 70, Nombre = "MEGAU.INT.ACT.ATCOAG" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 71, Nombre = "JOULE" });
            l.Add(new Rensatix_UnidadMedida() { Codigo = 72, Nombre = "MILLON DE JOULES" });

            // The list is returned in insertion order, which is ascending by Codigo. A picker
            // bound to it shows units in that order unless the caller sorts.
            return l;
        }

        /// <summary>
        /// Parses the code as an integer and returns the matching unit name. Because int.Parse
        /// accepts surrounding white space and leading zeros, "7", " 7" and "007" all give
        /// "UNIDAD". A null, empty or all-blank code skips parsing and is returned as given. Text
        /// int.Parse rejects, such as "7a" or a number too large for int, throws inside the try;
        /// the empty catch discards it and the original text is returned.
        /// </summary>
        public static string ObtenerUnidadMedidaPorCodigo(string Codigo)
        {
            try
            {
                // The Trim test only decides whether to parse. The value passed to int.Parse is
                // the untrimmed string, which still parses when the spaces are only leading or
                // trailing.
                if(Codigo != null && Codigo.Trim() != "")
                {
                    // Each check parses the string again. For a given input every Parse call
                    // either succeeds with the same value or throws, so the result depends only on
                    // that value. Example: "72" is parsed 47 times before matching "MILLON DE
                    // JOULES", while "12" is parsed 47 times and matches nothing.
                    if (int.Parse(Codigo) == 1)
                        return("KILOGRAMO");
                    if (int.Parse(Codigo) == 2)
                        return("METROS");
                    if (int.Parse(Codigo) == 3)
                        return("METRO CUADRADO");
                    if (int.Parse(Codigo) == 4)
                        return("METRO CUBICO");
                    if (int.Parse(Codigo) == 5)
                        return("LITROS");
                    if (int.Parse(Codigo) == 6)
                        return("1000 KILOWATT HORA");
                    if (int.Parse(Codigo) == 7)
                        return("UNIDAD");
                    if (int.Parse(Codigo) == 8)
                        return("PAR");
                    if (int.Parse(Codigo) == 9)
                        return("DOCENA");
                    if (int.Parse(Codigo) == 10)
                        return("QUILATE");
                    if (int.Parse(Codigo) == 11)
                        return("MILLAR");
                    if (int.Parse(Codigo) == 14)
                        return("GRAMO");
                    if (int.Parse(Codigo) == 15)
                        return("MILIMETRO");
                    if (int.Parse(Codigo) == 16)
                        return("MMCUBICO");
                    if (int.Parse(Codigo) == 17)
                        return("KILOMETRO");
                    if (int.Parse(Codigo) == 18)
                        return("HECTOLITRO");
                    if (int.Parse(Codigo) == 20)
                        return("CENTIMETRO");
                    if (int.Parse(Codigo) == 25)
                        return("JGO.PQT.MAZO NAIPES");
                    if (int.Parse(Codigo) == 27)
                        return("CMCUBICO");
                    if (int.Parse(Codigo) == 29)
                        return("TONELADA");
                    if (int.Parse(Codigo) == 30)
                        return("DAMCUBICO");
                    if (int.Parse(Codigo) == 31)
                        return("HMCUBICO");
                    if (int.Parse(Codigo) == 32)
                        return("KMCUBICO");
                    if (int.Parse(Codigo) == 33)
                        return("MICROGRAMO");
                    if (int.Parse(Codigo) == 34)
                        return("NANOGRAMO");
                    if (int.Parse(Codigo) == 35)
                        return("PICOGRAMO");
                    if (int.Parse(Codigo) == 41)
                        return("MILIGRAMO");
                    if (int.Parse(Codigo) == 47)
                        return("MILILITRO");
                    if (int.Parse(Codigo) == 48)
                        return("CURIE");
                    if (int.Parse(Codigo) == 49)
                        return("MILICURIE");
                    if (int.Parse(Codigo) == 50)
                        return("MICROCURIE");
                    if (int.Parse(Codigo) == 51)
                        return("UIACTHOR");
                    if (int.Parse(Codigo) == 52)
                        return("MUIACTHOR");
                    if (int.Parse(Codigo) == 53)
                        return("KGBASE");
                    if (int.Parse(Codigo) == 54)
                        return("GRUESA");
                    if (int.Parse(Codigo) == 61)
                        return("KG.BRUTO");
                    if (int.Parse(Codigo) == 62)
                        return("UIACTANT");
                    if (int.Parse(Codigo) == 63)
                        return("MUIACTANT");
                    if (int.Parse(Codigo) == 64)
                        return("UIACTIG");
                    if (int.Parse(Codigo) == 65)
                        return("MUIACTIG");
                    if (int.Parse(Codigo) == 66)
                        return("KGACTIVO");
                    if (int.Parse(Codigo) == 67)
                        return("GRACTIVO");
                    if (int.Parse(Codigo) == 68)
                        return("GRAMO BASE");
                    if (int.Parse(Codigo) == 69)
                        return("U.INTER.ACT.ATCOAG");
                    if (int.Parse(Codigo) == 70)
                        return("MEGAU.INT.ACT.ATCOAG");
                    if (int.Parse(Codigo) == 71)
                        return("JOULE");
                    if (int.Parse(Codigo) == 72)
                        return("MILLON DE JOULES");
                }
            }
            catch (Exception)
            {
            }
            // This return is reached on a parse failure, on a valid number with no entry such as
            // "12", and on null or blank input. In every case the caller gets the exact string it
            // passed.
            return Codigo;
        }


        /// <summary>
        /// Names a settlement concept from its three-digit code. Unlike the other lookups, an
        /// unknown code, including null, yields an empty string rather than the input. A caller
        /// that wants to show the raw code for a miss must keep it separately. Comparison is exact,
        /// so "10" does not match "010".
        /// </summary>
        public static string ObtenerConceptoLiquidacion(string CodigoConcepto)
        {
            // Example: "010" gives "DERECHOS IMPORTACION" and "020" gives "DERECHOS EXPORTACION".
            // The leading zero is part of the key, and there is no trimming.
            if (CodigoConcepto == "010")
                return "DERECHOS IMPORTACION";
            if (CodigoConcepto == "417")
                return "IMPUESTOS INTERNOS";
            if (CodigoConcepto == "011")
                return "TASA DE ESTADISTICA";
            if (CodigoConcepto == "900")
                return "INGRESOS BRUTOS";
            if (CodigoConcepto == "500")
                return "ARANCEL SIM IMPO";
            if (CodigoConcepto == "501")
                return "ARANCEL SIM EXPO";
            if (CodigoConcepto == "020")
                return "DERECHOS EXPORTACION";
            if (CodigoConcepto == "415")
                return "I.V.A.";
            // The empty string is the single failure value here. Code that tests for the input
            // being returned, as works for the other lookups, never detects a miss from this
            // method.
            return "";
        }
    }
}
