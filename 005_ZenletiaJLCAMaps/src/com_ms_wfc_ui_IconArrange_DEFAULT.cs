/*
 * Handles an expression with the DollarDot head and exactly two arguments. apply binds the
 * argument list to Expression, and EvaluateDefaultPhases then calls TryBindArguments, which checks
 * the head and lets BindTwoArguments bind the remaining elements to SymbolA and SymbolB. On a
 * match, ApplyDefaultSequence runs three environment functions in a fixed order and returns only
 * the last one's result. Otherwise a fallback that returns its frame unchanged decides between the
 * empty list and Globals.FALSE.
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
	public class com_ms_wfc_ui_IconArrange_DEFAULT : ClosureAtom
	{
		public com_ms_wfc_ui_IconArrange_DEFAULT(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment evn1914 = null;
			evn1914 = MUtils.mmpat(ControlAtoms.SymbolRegistry.Expression, args, env);
			return EvaluateDefaultPhases(evn1914, globals);
		}

		public Flowable EvaluateDefaultPhases(Environment env, Globals globals)
		{
			Sexp exp1915 = env.lookupVariable(ControlAtoms.SymbolRegistry.Expression).getHead();
			Flowable rslt1916 = null;
			Frame cfr1918 = PairFrame.nil;
			if ((rslt1916 = TryBindArguments(exp1915, cfr1918, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame is what lets ApplyDefaultSequence find SymbolA by name.
				env = env.adjoin((Frame)rslt1916.getHead());
				return ApplyDefaultSequence(env, globals);
			}
			else if ((rslt1916 = MatchDefaultFallback(exp1915, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rslt1916.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable MatchDefaultFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable ApplyDefaultSequence(Environment env, Globals globals)
		{
			// The first two calls run only for their effects: their results are dropped, and
			// forceAllSolutions makes each one fully evaluate before the cast is built.
			// RemoveSourceExpression receives a one-element list holding the value bound to
			// SymbolA.
			env.lookupVariable(ControlAtoms.SymbolRegistry.RemoveSourceExpression).apply(env.lookupVariable(ControlAtoms.SymbolRegistry.SymbolA).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(ControlAtoms.SymbolRegistry.MapsAddPreStats).apply(Compound.nil, (Flowable)null, globals).forceAllSolutions();
			// Builds the cast from the inside out: Id of z14825 is joined by Dot with m4826, that
			// result with z14827, then z129877, then z117481, four nested Dot calls in all.
			// MapCast then gets two arguments, the IntegerType result and that chain.
			return env.lookupVariable(ControlAtoms.SymbolRegistry.MapCast).apply(env.lookupVariable(ControlAtoms.SymbolRegistry.IntegerType).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(ControlAtoms.SymbolRegistry.Dot).apply(env.lookupVariable(ControlAtoms.SymbolRegistry.Dot).apply(env.lookupVariable(ControlAtoms.SymbolRegistry.Dot).apply(env.lookupVariable(ControlAtoms.SymbolRegistry.Dot).apply(env.lookupVariable(ControlAtoms.SymbolRegistry.Id).apply(ControlAtoms.AtomTable.z14825.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ControlAtoms.AtomTable.m4826.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ControlAtoms.AtomTable.z14827.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ControlAtoms.AtomTable.z129877.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ControlAtoms.AtomTable.z117481.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}

		public Flowable TryBindArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means the head is not DollarDot, so the empty stream
			// signals no match; otherwise the elements after the head go on to binding.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ControlAtoms.SymbolRegistry.DollarDot)) != null)
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: for (x y), SymbolA is bound to x and SymbolB to
			// y, while (x) or (x y z) return the empty stream and fall through to the fallback.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ControlAtoms.SymbolRegistry.SymbolA, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ControlAtoms.SymbolRegistry.SymbolB, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
