/*
 * Registers a type constructor built on ShiftRightAssignOperator with VjExpression as its type,
 * and installs three RuleClosure6 rules on the environment handed to execbody. Create declares the
 * type and binds the functor to a new instance, and the constructor also binds VjExpression to
 * that instance. execbody sets TypeSymbol to nil, then defines GetExpType, CalcType and Trans as
 * closures with ids 0, 1 and 2, in that order. match splits a two-element expression into the
 * LeftSide and RightSide bindings that those closures later look up.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator
{
	using TranslatorSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex.TranslatorSymbols;
	public class ListTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// The type is declared before the instance is built, and the constructor then binds that
		/// same VjExpression symbol to the new instance.
		/// </summary>
		public static Flowable Create(SymbolAtom functor, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.declareType(TranslatorSymbols.VjExpression);
			return env.defineVariable(functor, new ListTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forcing the returned stream makes TypeSymbol and GetExpType exist before CalcType
			// and Trans are added.
			InitializeBase(env, globals).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.CalcType, (new RuleClosure6(1, env, globals)));
			env.defineVariable(TranslatorSymbols.Trans, (new RuleClosure6(2, env, globals)));
		}
		public Flowable InitializeBase(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(TranslatorSymbols.TypeSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			return env.defineVariable(TranslatorSymbols.GetExpType, (new RuleClosure6(0, env, globals)));
		}
		public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Only exactly two elements match, so (a b) gives LeftSide a and RightSide b; any
			// other length returns the empty stream, which callers treat as no match.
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
		public ListTypeConstructor(Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(TranslatorSymbols.ShiftRightAssignOperator)
		{
			this.env = e;
			this.globals = g;
			this.type = TranslatorSymbols.VjExpression;
			e.defineVariable(TranslatorSymbols.VjExpression, this);
		}
	}
}
