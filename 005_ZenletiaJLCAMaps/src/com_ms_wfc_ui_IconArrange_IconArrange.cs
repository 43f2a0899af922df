/*
 * Turns a DollarCall expression that carries exactly one argument into the result of applying New
 * to a Call built from the current class and parameter values. apply binds the argument list to
 * Expression, and EvaluateNested tries TryMatchNestedArgs, which checks the head and passes the
 * rest to BindSingleArgument. On a match, the frame is adjoined to the environment before the
 * result is built. Otherwise a fallback that returns its frame unchanged picks between the empty
 * list and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_wfc_ui_IconArrange_IconArrange : ClosureAtom
	{
		public com_ms_wfc_ui_IconArrange_IconArrange(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment evn1920 = null;
			evn1920 = MUtils.mmpat(ControlAtoms.SymbolRegistry.Expression, args, env);
			return EvaluateNested(evn1920, globals);
		}

		public Flowable EvaluateNested(Environment env, Globals globals)
		{
			Sexp exp1921 = env.lookupVariable(ControlAtoms.SymbolRegistry.Expression).getHead();
			Flowable rslt1922 = null;
			Frame cfr1924 = PairFrame.nil;
			if ((rslt1922 = TryMatchNestedArgs(exp1921, cfr1924, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rslt1922.getHead());
				// Call receives two arguments, the CurrentClass result followed by the Param
				// result. Its result is then wrapped in a one-element list for New.
				return env.lookupVariable(ControlAtoms.SymbolRegistry.New).apply(env.lookupVariable(ControlAtoms.SymbolRegistry.Call).apply(env.lookupVariable(ControlAtoms.SymbolRegistry.CurrentClass).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(ControlAtoms.SymbolRegistry.Param).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
			}
			else if ((rslt1922 = MatchNestedFallback(exp1921, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rslt1922.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable MatchNestedFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable TryMatchNestedArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ControlAtoms.SymbolRegistry.DollarCall)) != null)
				return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list must hold exactly one element: (x) binds x to SymbolB, while an empty list
			// or (x y) returns the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ControlAtoms.SymbolRegistry.SymbolB, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
