using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Type constructor for m43824, the one type this module's rules test items against and that
	/// no other definition supplies; Bootstrap2 builds it unbound, before the nested frame whose
	/// closures use the type. What the type accepts is not known, so it accepts nothing and the
	/// typed patterns fail, as they do while the type is undefined.
	/// </summary>
	public class Installer : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		public Installer(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = Symbols.m43824;
			env.defineVariable(Symbols.m43824, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}
}
