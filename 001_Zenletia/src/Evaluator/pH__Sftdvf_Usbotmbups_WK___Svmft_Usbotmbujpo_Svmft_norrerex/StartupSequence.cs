using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex {
	/// <summary>
	/// Type constructor for VjPrimitiveType, the type that the TypeExpPredicate rules test both
	/// elements of a pair against. It accepts a source primitive type, written as one of the
	/// module's primitive type functors with no operands, e.g. (%long).
	/// </summary>
	public class StartupSequence : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		static SymbolAtom[] primitives = new SymbolAtom[] { SymbolCatalog.ByteType, SymbolCatalog.SbyteType, SymbolCatalog.ShortType, SymbolCatalog.IntegerOperator, SymbolCatalog.LongType, SymbolCatalog.FloatType, SymbolCatalog.DoubleType, SymbolCatalog.CharType };
		public Flowable MatchPrimitive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			foreach (SymbolAtom functor in primitives) {
				Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, functor);
				// Only the bare functor form matches; a type with operands is not primitive.
				if (form != null && ((Compound)form).cdr == Compound.nil) return cframe;
			}
			return KStream.theEmptyStream;
		}
		public StartupSequence(Environment e, Globals g) {
			env = e;
			globals = g;
			type = SymbolCatalog.VjPrimitiveType;
			env.defineVariable(SymbolCatalog.VjPrimitiveType, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			return MatchPrimitive(exp, PairFrame.nil, env, globals);
		}
	}
}
