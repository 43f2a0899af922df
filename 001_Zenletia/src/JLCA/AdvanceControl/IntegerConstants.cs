/*
 * Keeps shared IntegerAtom instances for zero, one and a hundred, created once when the class is
 * first used, so callers can reuse them rather than build new atoms.
 */
namespace Zenletia.JLCA.AdvanceControl
{
	public class IntegerConstants
	{
		//Propiedades estaticas
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Hundred = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(100);
	} //class_global_var
	
} //end of namespace Zenletia.JLCA.AdvanceControl
