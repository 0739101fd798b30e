/*
 * Maps rows of the ncm table onto string properties. The table's columns are named with three
 * digits, from 001 to 076, plus POSICION_ARANCELARIA. A C# identifier cannot begin with a digit,
 * so each property carries a C prefix and a Column attribute naming the real column. Columns 001,
 * 002 and 003 form the composite key in that order, so a lookup by key, such as Find, takes their
 * values in that sequence. Every column is a string, so any figures stored there are read and
 * written as text, and any conversion is left to the caller.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("ncm")]
    public class ncm
    {
        /// <summary>
        /// First key part, up to ten characters; Order 0 places it before 002 and 003 wherever key
        /// values are listed.
        /// </summary>
        [Column("001", Order = 0), Key, StringLength(10)]
        public string C001
        { get; set; }

        /// <summary>
        /// Second key part, at most three characters; a row is unique only across all three key
        /// columns, so two rows may share the same 001.
        /// </summary>
        [Column("002", Order = 1), Key, StringLength(3)]
        public string C002
        { get; set; }

        /// <summary>
        /// Third key part, a single character.
        /// </summary>
        [Column("003", Order = 2), Key, StringLength(1)]
        public string C003
        { get; set; }

        /// <summary>
        /// Columns 004 through 010 share the same limit of 254 characters; StringLength caps the
        /// length for validation and sets the column size when the schema is generated from the
        /// model.
        /// </summary>
        [Column("004"), StringLength(254)]
        public string C004
        { get; set; }

        [Column("005"), StringLength(254)]
        public string C005
        { get; set; }

        [Column("006"), StringLength(254)]
        public string C006
        { get; set; }

        [Column("007"), StringLength(254)]
        public string C007
        { get; set; }

        [Column("008"), StringLength(254)]
        public string C008
        { get; set; }

        [Column("009"), StringLength(254)]
        public string C009
        { get; set; }

        [Column("010"), StringLength(254)]
        public string C010
        { get; set; }

        /// <summary>
        /// From here the limits vary column by column between 1 and 36 characters, so check the
        /// attribute on each property before widening the data it receives.
        /// </summary>
        [Column("011"), StringLength(1)]
        public string C011
        { get; set; }

        [Column("012"), StringLength(2)]
        public string C012
        { get; set; }

        [Column("013"), StringLength(1)]
        public string C013
        { get; set; }

        [Column("014"), StringLength(1)]
        public string C014
        { get; set; }

        /// <summary>
        /// Columns 015 to 026 hold at most five characters each, except 020, which allows ten.
        /// </summary>
        [Column("015"), StringLength(5)]
        public string C015
        { get; set; }

        [Column("016"), StringLength(5)]
        public string C016
        { get; set; }

        [Column("017"), StringLength(5)]
        public string C017
        { get; set; }

        [Column("018"), StringLength(5)]
        public string C018
        { get; set; }

        [Column("019"), StringLength(5)]
        public string C019
        { get; set; }

        /// <summary>
        /// The one ten-character field in the 015 to 026 run; longer values fail validation.
        /// </summary>
        [Column("020"), StringLength(10)]
        public string C020
        { get; set; }

        [Column("021"), StringLength(5)]
        public string C021
        { get; set; }

        [Column("022"), StringLength(5)]
        public string C022
        { get; set; }

        [Column("023"), StringLength(5)]
        public string C023
        { get; set; }

        [Column("024"), StringLength(5)]
        public string C024
        { get; set; }

        [Column("025"), StringLength(5)]
        public string C025
        { get; set; }

        [Column("026"), StringLength(5)]
        public string C026
        { get; set; }

        [Column("027"), StringLength(1)]
        public string C027
        { get; set; }

        [Column("028"), StringLength(1)]
        public string C028
        { get; set; }

        [Column("029"), StringLength(3)]
        public string C029
        { get; set; }

        /// <summary>
        /// Columns 030 to 038 each allow 18 characters, and 039 allows 36, twice that width.
        /// </summary>
        [Column("030"), StringLength(18)]
        public string C030
        { get; set; }

        [Column("031"), StringLength(18)]
        public string C031
        { get; set; }

        [Column("032"), StringLength(18)]
        public string C032
        { get; set; }

        [Column("033"), StringLength(18)]
        public string C033
        { get; set; }

        [Column("034"), StringLength(18)]
        public string C034
        { get; set; }

        [Column("035"), StringLength(18)]
        public string C035
        { get; set; }

        [Column("036"), StringLength(18)]
        public string C036
        { get; set; }

        [Column("037"), StringLength(18)]
        public string C037
        { get; set; }

        [Column("038"), StringLength(18)]
        public string C038
        { get; set; }

        [Column("039"), StringLength(36)]
        public string C039
        { get; set; }

        /// <summary>
        /// Columns 040 through 062 each hold a single character at most, as do 064 and 068 through
        /// 076.
        /// </summary>
        [Column("040"), StringLength(1)]
        public string C040
        { get; set; }

        [Column("041"), StringLength(1)]
        public string C041
        { get; set; }

        [Column("042"), StringLength(1)]
        public string C042
        { get; set; }

        [Column("043"), StringLength(1)]
        public string C043
        { get; set; }

        [Column("044"), StringLength(1)]
        public string C044
        { get; set; }

        [Column("045"), StringLength(1)]
        public string C045
        { get; set; }

        [Column("046"), StringLength(1)]
        public string C046
        { get; set; }

        [Column("047"), StringLength(1)]
        public string C047
        { get; set; }

        [Column("048"), StringLength(1)]
        public string C048
        { get; set; }

        [Column("049"), StringLength(1)]
        public string C049
        { get; set; }

        [Column("050"), StringLength(1)]
        public string C050
        { get; set; }

        [Column("051"), StringLength(1)]
        public string C051
        { get; set; }

        [Column("052"), StringLength(1)]
        public string C052
        { get; set; }

        [Column("053"), StringLength(1)]
        public string C053
        { get; set; }

        [Column("054"), StringLength(1)]
        public string C054
        { get; set; }

        [Column("055"), StringLength(1)]
        public string C055
        { get; set; }

        [Column("056"), StringLength(1)]
        public string C056
        { get; set; }

        [Column("057"), StringLength(1)]
        public string C057
        { get; set; }

        [Column("058"), StringLength(1)]
        public string C058
        { get; set; }

        [Column("059"), StringLength(1)]
        public string C059
        { get; set; }

        [Column("060"), StringLength(1)]
        public string C060
        { get; set; }

        [Column("061"), StringLength(1)]
        public string C061
        { get; set; }

        [Column("062"), StringLength(1)]
        public string C062
        { get; set; }

        /// <summary>
        /// Six characters, the only column of that width.
        /// </summary>
        [Column("063"), StringLength(6)]
        public string C063
        { get; set; }

        [Column("064"), StringLength(1)]
        public string C064
        { get; set; }

        /// <summary>
        /// Eleven characters, the only column of that width.
        /// </summary>
        [Column("065"), StringLength(11)]
        public string C065
        { get; set; }

        /// <summary>
        /// 066 and 067 return to the five-character width used in 015 to 026.
        /// </summary>
        [Column("066"), StringLength(5)]
        public string C066
        { get; set; }

        [Column("067"), StringLength(5)]
        public string C067
        { get; set; }

        [Column("068"), StringLength(1)]
        public string C068
        { get; set; }

        [Column("069"), StringLength(1)]
        public string C069
        { get; set; }

        [Column("070"), StringLength(1)]
        public string C070
        { get; set; }

        [Column("071"), StringLength(1)]
        public string C071
        { get; set; }

        [Column("072"), StringLength(1)]
        public string C072
        { get; set; }

        [Column("073"), StringLength(1)]
        public string C073
        { get; set; }

        [Column("074"), StringLength(1)]
        public string C074
        { get; set; }

        [Column("075"), StringLength(1)]
        public string C075
        { get; set; }

        [Column("076"), StringLength(1)]
        public string C076
        { get; set; }

        /// <summary>
        /// Unlike every other property here, this one has no Column attribute, so it maps to a
        /// column with the property's own name; it allows fifteen characters.
        /// </summary>
        [StringLength(15)]
        public string POSICION_ARANCELARIA {get; set; }

    }
}
