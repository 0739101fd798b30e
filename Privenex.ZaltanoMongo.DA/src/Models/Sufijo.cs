using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using __RE = System.Text.RegularExpressions;

namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// A tax suffix; Validate adds format rules for Codigo and SIM on top of the data annotations.
    /// </summary>
    public class Sufijo : IValidatableObject
    {

        /// <summary>
        /// Stored as an ObjectId in the database but exposed as a string; a null Id is left out so
        /// the database assigns one on insert.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }

        [Required]
        [MaxLength(14)]
        public string SIM { get; set; }

        [Required]
        public string Codigo { get; set; }

        public string Norma { get; set; }

        public string Detalle { get; set; }
        /// <summary>
        /// Verifica si el codigo SIM proporcionado es valido
        /// </summary>
        /// <param name="SIM"> Código numerico de sufijo impositivo ARBA</param>
        /// <returns></returns>
        private static bool ValidarSIM(string SIM)
        {
            // Checks run in order from cheapest to costliest: null or blank, exact length 14, dots
            // at positions 4, 7 and 10, then group by group. With the dots in place, Split always
            // yields four groups.
            if (string.IsNullOrWhiteSpace(SIM))
                return false;//Caso borde de codigo nulo

            //Se comprueba el largo (max_length annotation funciona pero se comprueba en caso de usar la clase en lugar del validador)
            if (SIM.Length != 14)
                return false;

            //Chequeo rapido donde el codigo deberia ser puntos
            if ((SIM[4] != '.') || (SIM[7] != '.') || (SIM[10] != '.'))
                return false;

            //Se obtienen los valores separados por puntos
            var valores = SIM.Split('.');

            //Esto retorna true si el caracter es digito
            Func<char, bool> esDigito = (c) => ((c >= '0') && (c <= '9'));

            //Validaciones parte por parte del codigo con regex
            if (string.IsNullOrWhiteSpace(valores[0]))
                return false;//Vital, debido a que se requiere este valor en cualquier SIM, lo demas es opcional

            // The first group must be four digits, or two digits followed by two spaces; IsMatch
            // is unanchored, so the pattern only needs to appear somewhere in the group.
            if (!((__RE.Regex.IsMatch(valores[0], "[0-9]{2}[ ]{2}")) || (__RE.Regex.IsMatch(valores[0], "[0-9]{2}[0-9]{2}"))))
                return false;

            //Se agrega una variable de control que sirve para invalidar codigos que incluyan 
            //espacios en blanco, seguidos de digitos (2 espacios seguidos deben terminar el codigo)
            bool estadoInvalido = false;

            // Trailing spaces in the first group end the code, so every later group must be blank;
            // a digit group after this point makes the SIM invalid.
            if (valores[0].EndsWith("  "))
                estadoInvalido = true;

            // Once a group is blank, estadoInvalido stays set and any digits in a later group are
            // rejected.
            if (string.IsNullOrWhiteSpace(valores[1]))
                estadoInvalido = true;
            else
            {
                if (valores[1].All(esDigito))
                {
                    if (estadoInvalido)
                        return false;
                }
                else
                    return false;
            }

            // Same rule as the second group: blank sets the end-of-code state, digits after an
            // earlier blank are rejected, and any non-digit fails.
            if (string.IsNullOrWhiteSpace(valores[2]))
                estadoInvalido = true;//Si se completaron los 14 caracteres, es irrelevante el rango de digitos
            else
            {
                if (valores[2].All(esDigito))
                {
                    if (estadoInvalido)
                        return false;
                }
                else
                    return false;
            }

            // A blank last group is accepted even after earlier blanks; digits here pass only if
            // no earlier group was blank.
            if (string.IsNullOrWhiteSpace(valores[3]))
                return true;//Este conjunto de digitos es totalmente opcional
            else
                return
                    valores[3].All(esDigito) && (!estadoInvalido) ?
                    true : false;


        }

        /// <summary>
        /// Collects every failure instead of stopping at the first, so one call can report errors
        /// for both Codigo and SIM.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            var resultados = new List<ValidationResult>();

            // Codigo is [Required] but is dereferenced here without a null check, so a null Codigo
            // throws instead of producing a ValidationResult.
            if (this.Codigo.Length == 2)
            {
                // The pattern is unanchored; with Length 2 fixed, it still forces exactly two
                // characters in A-Z.
                if (!__RE.Regex.IsMatch(this.Codigo, @"[A-Z]{2}"))
                    resultados.Add(new ValidationResult("Un codigo de 2 caracteres debe tener 2 letras", new string[] { "Codigo" }));
            }
            else if (this.Codigo.Length == 4)
            {
                // With Length 4, this forces two letters followed by two digits; "AB00" passes
                // this pattern and is rejected by the next check.
                if (!__RE.Regex.IsMatch(this.Codigo, @"[A-Z]{2}[0-9]{2}"))
                    resultados.Add(new ValidationResult("Un codigo de 4 caracteres debe tener 2 letras y 2 digitos", new string[] { "Codigo" }));
                else if (this.Codigo.EndsWith("00"))
                    resultados.Add(new ValidationResult("Un codigo de 4 caracteres no puede terminar con 00", new string[] { "Codigo" }));
            }
            else
                resultados.Add(new ValidationResult("El codigo debe tener 2 o 4 caracteres", new string[] { "Codigo" }));

            if (!ValidarSIM(this.SIM))
                resultados.Add(new ValidationResult("El SIM no es valido", new string[] { "SIM" }));

            return resultados;
        }

    }
}
