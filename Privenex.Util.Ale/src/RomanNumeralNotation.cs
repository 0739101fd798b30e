/*
 * Offers two Roman numeral notation choices: Substractive and Additive.
 */
namespace Privenex.Util.Ale
{
	public enum RomanNumeralNotation {
		Substractive,
		Additive,
	}
}
