/*
 * Registers a type constructor shaped like the list one, but built on
 * UnsignedShiftRightAssignOperator and with its rules supplied by PairNestClosure instead of
 * RuleClosure6. Create declares VjExpression and binds the functor to a new instance, and the
 * constructor also binds VjExpression to that instance. execbody resets TypeSymbol to nil, then
 * defines GetExpType, CalcType and Trans as closures with ids 0, 1 and 2. match accepts only a
 * two-element compound and binds its parts to LeftSide and RightSide.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex;
	using TranslatorSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols;
	public class PairTypeConstructor : TypeConstructor
	{
		public static Flowable Create(SymbolAtom functor, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.declareType(TranslatorSymbols.VjExpression);
			return env.defineVariable(functor, new PairTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			InitializeBase(env, globals).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.CalcType, (new PairNestClosure(1, env, globals)));
			env.defineVariable(TranslatorSymbols.Trans, (new PairNestClosure(2, env, globals)));
		}
		public Flowable InitializeBase(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes this definition take effect now, instead of when the
			// returned stream is read.
			env.defineVariable(TranslatorSymbols.TypeSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			return env.defineVariable(TranslatorSymbols.GetExpType, (new PairNestClosure(0, env, globals)));
		}
		public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			// A compound of one or three elements returns the empty stream, which callers read as
			// a failed match.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(TranslatorSymbols.LeftSide, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(TranslatorSymbols.RightSide, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public PairTypeConstructor(Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(TranslatorSymbols.UnsignedShiftRightAssignOperator)
		{
			this.env = e;
			this.globals = g;
			this.type = TranslatorSymbols.VjExpression;
			e.defineVariable(TranslatorSymbols.VjExpression, this);
		}
	}
}
