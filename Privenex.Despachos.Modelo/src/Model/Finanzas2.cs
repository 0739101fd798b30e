/*
 * Holds one row of nullable amounts per dispatch number, keyed by NroDespacho, next to the CUIT
 * and name of both parties. The amount columns are grouped by a letter prefix over numeric
 * suffixes: C, D and X share one suffix list, F repeats only its first part plus 521, 522 and 551,
 * and V, G and P carry only some of 521, 522 and 551. No member computes or checks anything, so
 * any totals or links between the groups live in the code that fills or reads them.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.Model
{
    public class Finanzas2
    {
        /// <summary>
        /// Key marks NroDespacho as the sole identifier, so one instance stands for one dispatch
        /// number and every amount below belongs to it.
        /// </summary>
        [Key]
        public string NroDespacho { get; set; }
        public string CuitDespachante { get; set; }
        public string NombreDespachante { get; set; }
        public string CuitImportadorExportador { get; set; }
        public string NombreImportadorExportador { get; set; }
        /// <summary>
        /// Every amount is a double?, so null (no value) stays distinct from a stored 0; code that
        /// sums them has to pick a fallback such as ?? 0 or the sum turns null.
        /// </summary>
        public double? P551 { get; set; }
        /// <summary>
        /// The G group has only 521, 522 and 551, the same three suffixes the V and F groups end
        /// with and that C, D and X carry mid-list.
        /// </summary>
        public double? G521 { get; set; }
        public double? G522 { get; set; }
        public double? G551 { get; set; }
        /// <summary>
        /// The C group starts the full suffix list that D and X repeat in the same order; adding a
        /// suffix here without adding it to D and X breaks that one-to-one match between the
        /// groups.
        /// </summary>
        public double? C013 { get; set; }
        public double? C018 { get; set; }
        public double? C019 { get; set; }
        public double? C021 { get; set; }
        public double? C022 { get; set; }
        public double? C023 { get; set; }
        public double? C024 { get; set; }
        public double? C027 { get; set; }
        public double? C029 { get; set; }
        public double? C032 { get; set; }
        public double? C034 { get; set; }
        public double? C035 { get; set; }
        public double? C036 { get; set; }
        public double? C037 { get; set; }
        public double? C050 { get; set; }
        public double? C052 { get; set; }
        public double? C053 { get; set; }
        public double? C054 { get; set; }
        public double? C055 { get; set; }
        public double? C057 { get; set; }
        public double? C060 { get; set; }
        public double? C063 { get; set; }
        public double? C065 { get; set; }
        public double? C067 { get; set; }
        public double? C210 { get; set; }
        public double? C217 { get; set; }
        public double? C285 { get; set; }
        public double? C419 { get; set; }
        public double? C420 { get; set; }
        public double? C425 { get; set; }
        public double? C427 { get; set; }
        public double? C433 { get; set; }
        public double? C434 { get; set; }
        public double? C437 { get; set; }
        public double? C438 { get; set; }
        public double? C502 { get; set; }
        public double? C503 { get; set; }
        public double? C504 { get; set; }
        public double? C505 { get; set; }
        public double? C506 { get; set; }
        public double? C521 { get; set; }
        public double? C522 { get; set; }
        /// <summary>
        /// 551 sits between 522 and 530 instead of in numeric order, and the D and X groups keep
        /// that same position, so any code that walks the groups side by side should follow
        /// declaration order.
        /// </summary>
        public double? C551 { get; set; }
        public double? C530 { get; set; }
        public double? C531 { get; set; }
        public double? C532 { get; set; }
        public double? C533 { get; set; }
        public double? C534 { get; set; }
        public double? C535 { get; set; }
        public double? C536 { get; set; }
        public double? C537 { get; set; }
        public double? C538 { get; set; }
        public double? C539 { get; set; }
        public double? C540 { get; set; }
        public double? C541 { get; set; }
        public double? C542 { get; set; }
        public double? C600 { get; set; }
        public double? C601 { get; set; }
        public double? C603 { get; set; }
        public double? C604 { get; set; }
        public double? C605 { get; set; }
        public double? C606 { get; set; }
        public double? C607 { get; set; }
        public double? C608 { get; set; }
        public double? C616 { get; set; }
        public double? C618 { get; set; }
        public double? C710 { get; set; }
        public double? C716 { get; set; }
        public double? C772 { get; set; }
        public double? C774 { get; set; }
        public double? C780 { get; set; }
        public double? C786 { get; set; }
        public double? C802 { get; set; }
        public double? C803 { get; set; }
        public double? C819 { get; set; }
        public double? C820 { get; set; }
        public double? C821 { get; set; }
        public double? C822 { get; set; }
        public double? C823 { get; set; }
        public double? C824 { get; set; }
        public double? C849 { get; set; }
        public double? C855 { get; set; }
        public double? C858 { get; set; }
        public double? C859 { get; set; }
        public double? C862 { get; set; }
        public double? C864 { get; set; }
        public double? C865 { get; set; }
        public double? C867 { get; set; }
        public double? C868 { get; set; }
        public double? C869 { get; set; }
        public double? C870 { get; set; }
        public double? C871 { get; set; }
        public double? C872 { get; set; }
        public double? C873 { get; set; }
        public double? C874 { get; set; }
        public double? C883 { get; set; }
        public double? C884 { get; set; }
        public double? C887 { get; set; }
        public double? C889 { get; set; }
        public double? C891 { get; set; }
        public double? C892 { get; set; }
        public double? C893 { get; set; }
        public double? C894 { get; set; }
        public double? C895 { get; set; }
        public double? C896 { get; set; }
        public double? C897 { get; set; }
        public double? C898 { get; set; }
        /// <summary>
        /// 900 closes the C list; the D group below opens again at 013 with the same suffixes.
        /// </summary>
        public double? C900 { get; set; }

        /// <summary>
        /// The D group mirrors C suffix for suffix, so a C value and its D counterpart can be
        /// matched by swapping the leading letter, for example C013 and D013.
        /// </summary>
        public double? D013 { get; set; }
        public double? D018 { get; set; }
        public double? D019 { get; set; }
        public double? D021 { get; set; }
        public double? D022 { get; set; }
        public double? D023 { get; set; }
        public double? D024 { get; set; }
        public double? D027 { get; set; }
        public double? D029 { get; set; }
        public double? D032 { get; set; }
        public double? D034 { get; set; }
        public double? D035 { get; set; }
        public double? D036 { get; set; }
        public double? D037 { get; set; }
        public double? D050 { get; set; }
        public double? D052 { get; set; }
        public double? D053 { get; set; }
        public double? D054 { get; set; }
        public double? D055 { get; set; }
        public double? D057 { get; set; }
        public double? D060 { get; set; }
        public double? D063 { get; set; }
        public double? D065 { get; set; }
        public double? D067 { get; set; }
        public double? D210 { get; set; }
        public double? D217 { get; set; }
        public double? D285 { get; set; }
        public double? D419 { get; set; }
        public double? D420 { get; set; }
        public double? D425 { get; set; }
        public double? D427 { get; set; }
        public double? D433 { get; set; }
        public double? D434 { get; set; }
        public double? D437 { get; set; }
        public double? D438 { get; set; }
        public double? D502 { get; set; }
        public double? D503 { get; set; }
        public double? D504 { get; set; }
        public double? D505 { get; set; }
        public double? D506 { get; set; }
        public double? D521 { get; set; }
        public double? D522 { get; set; }
        /// <summary>
        /// D551 keeps the same out-of-order slot as C551.
        /// </summary>
        public double? D551 { get; set; }
        public double? D530 { get; set; }
        public double? D531 { get; set; }
        public double? D532 { get; set; }
        public double? D533 { get; set; }
        public double? D534 { get; set; }
        public double? D535 { get; set; }
        public double? D536 { get; set; }
        public double? D537 { get; set; }
        public double? D538 { get; set; }
        public double? D539 { get; set; }
        public double? D540 { get; set; }
        public double? D541 { get; set; }
        public double? D542 { get; set; }
        public double? D600 { get; set; }
        public double? D601 { get; set; }
        public double? D603 { get; set; }
        public double? D604 { get; set; }
        public double? D605 { get; set; }
        public double? D606 { get; set; }
        public double? D607 { get; set; }
        public double? D608 { get; set; }
        public double? D616 { get; set; }
        public double? D618 { get; set; }
        public double? D710 { get; set; }
        public double? D716 { get; set; }
        public double? D772 { get; set; }
        public double? D774 { get; set; }
        public double? D780 { get; set; }
        public double? D786 { get; set; }
        public double? D802 { get; set; }
        public double? D803 { get; set; }
        public double? D819 { get; set; }
        public double? D820 { get; set; }
        public double? D821 { get; set; }
        public double? D822 { get; set; }
        public double? D823 { get; set; }
        public double? D824 { get; set; }
        public double? D849 { get; set; }
        public double? D855 { get; set; }
        public double? D858 { get; set; }
        public double? D859 { get; set; }
        public double? D862 { get; set; }
        public double? D864 { get; set; }
        public double? D865 { get; set; }
        public double? D867 { get; set; }
        public double? D868 { get; set; }
        public double? D869 { get; set; }
        public double? D870 { get; set; }
        public double? D871 { get; set; }
        public double? D872 { get; set; }
        public double? D873 { get; set; }
        public double? D874 { get; set; }
        public double? D883 { get; set; }
        public double? D884 { get; set; }
        public double? D887 { get; set; }
        public double? D889 { get; set; }
        public double? D891 { get; set; }
        public double? D892 { get; set; }
        public double? D893 { get; set; }
        public double? D894 { get; set; }
        public double? D895 { get; set; }
        public double? D896 { get; set; }
        public double? D897 { get; set; }
        public double? D898 { get; set; }
        public double? D900 { get; set; }

        /// <summary>
        /// V carries only 521, 522 and 551, matching G apart from the letter.
        /// </summary>
        public double? V521 { get; set; }
        public double? V522 { get; set; }
        public double? V551 { get; set; }

        /// <summary>
        /// The F group covers only the suffixes from 013 to 067 of the C list, so names such as
        /// F210 or F600 do not exist and lookups built from the C suffixes must skip them.
        /// </summary>
        public double? F013 { get; set; }
        public double? F018 { get; set; }
        public double? F019 { get; set; }
        public double? F021 { get; set; }
        public double? F022 { get; set; }
        public double? F023 { get; set; }
        public double? F024 { get; set; }
        public double? F027 { get; set; }
        public double? F029 { get; set; }
        public double? F032 { get; set; }
        public double? F034 { get; set; }
        public double? F035 { get; set; }
        public double? F036 { get; set; }
        public double? F037 { get; set; }
        public double? F050 { get; set; }
        public double? F052 { get; set; }
        public double? F053 { get; set; }
        public double? F054 { get; set; }
        public double? F055 { get; set; }
        public double? F057 { get; set; }
        public double? F060 { get; set; }
        public double? F063 { get; set; }
        public double? F065 { get; set; }
        public double? F067 { get; set; }

        /// <summary>
        /// After the 013 to 067 run, F adds just 521, 522 and 551 and none of the other C suffixes.
        /// </summary>
        public double? F521 { get; set; }
        public double? F522 { get; set; }
        public double? F551 { get; set; }

        /// <summary>
        /// The X group repeats the full C and D suffix list in the same order, with 551 again
        /// between 522 and 530.
        /// </summary>
        public double? X013 { get; set; }
        public double? X018 { get; set; }
        public double? X019 { get; set; }
        public double? X021 { get; set; }
        public double? X022 { get; set; }
        public double? X023 { get; set; }
        public double? X024 { get; set; }
        public double? X027 { get; set; }
        public double? X029 { get; set; }
        public double? X032 { get; set; }
        public double? X034 { get; set; }
        public double? X035 { get; set; }
        public double? X036 { get; set; }
        public double? X037 { get; set; }
        public double? X050 { get; set; }
        public double? X052 { get; set; }
        public double? X053 { get; set; }
        public double? X054 { get; set; }
        public double? X055 { get; set; }
        public double? X057 { get; set; }
        public double? X060 { get; set; }
        public double? X063 { get; set; }
        public double? X065 { get; set; }
        public double? X067 { get; set; }
        public double? X210 { get; set; }
        public double? X217 { get; set; }
        public double? X285 { get; set; }
        public double? X419 { get; set; }
        public double? X420 { get; set; }
        public double? X425 { get; set; }
        public double? X427 { get; set; }
        public double? X433 { get; set; }
        public double? X434 { get; set; }
        public double? X437 { get; set; }
        public double? X438 { get; set; }
        public double? X502 { get; set; }
        public double? X503 { get; set; }
        public double? X504 { get; set; }
        public double? X505 { get; set; }
        public double? X506 { get; set; }
        public double? X521 { get; set; }
        public double? X522 { get; set; }
        /// <summary>
        /// X551 sits in the same out-of-order slot as C551 and D551.
        /// </summary>
        public double? X551 { get; set; }
        public double? X530 { get; set; }
        public double? X531 { get; set; }
        public double? X532 { get; set; }
        public double? X533 { get; set; }
        public double? X534 { get; set; }
        public double? X535 { get; set; }
        public double? X536 { get; set; }
        public double? X537 { get; set; }
        public double? X538 { get; set; }
        public double? X539 { get; set; }
        public double? X540 { get; set; }
        public double? X541 { get; set; }
        public double? X542 { get; set; }
        public double? X600 { get; set; }
        public double? X601 { get; set; }
        public double? X603 { get; set; }
        public double? X604 { get; set; }
        public double? X605 { get; set; }
        public double? X606 { get; set; }
        public double? X607 { get; set; }
        public double? X608 { get; set; }
        public double? X616 { get; set; }
        public double? X618 { get; set; }
        public double? X710 { get; set; }
        public double? X716 { get; set; }
        public double? X772 { get; set; }
        public double? X774 { get; set; }
        public double? X780 { get; set; }
        public double? X786 { get; set; }
        public double? X802 { get; set; }
        public double? X803 { get; set; }
        public double? X819 { get; set; }
        public double? X820 { get; set; }
        public double? X821 { get; set; }
        public double? X822 { get; set; }
        public double? X823 { get; set; }
        public double? X824 { get; set; }
        public double? X849 { get; set; }
        public double? X855 { get; set; }
        public double? X858 { get; set; }
        public double? X859 { get; set; }
        public double? X862 { get; set; }
        public double? X864 { get; set; }
        public double? X865 { get; set; }
        public double? X867 { get; set; }
        public double? X868 { get; set; }
        public double? X869 { get; set; }
        public double? X870 { get; set; }
        public double? X871 { get; set; }
        public double? X872 { get; set; }
        public double? X873 { get; set; }
        public double? X874 { get; set; }
        public double? X883 { get; set; }
        public double? X884 { get; set; }
        public double? X887 { get; set; }
        public double? X889 { get; set; }
        public double? X891 { get; set; }
        public double? X892 { get; set; }
        public double? X893 { get; set; }
        public double? X894 { get; set; }
        public double? X895 { get; set; }
        public double? X896 { get; set; }
        public double? X897 { get; set; }
        public double? X898 { get; set; }
        /// <summary>
        /// X900 ends the class, so 900 is the last suffix in each of the C, D and X groups.
        /// </summary>
        public double? X900 { get; set; }
    }
}
