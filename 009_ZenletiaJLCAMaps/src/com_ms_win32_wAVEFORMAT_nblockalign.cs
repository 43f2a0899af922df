/*
 * Rewrites a two-argument expression with functor m15620 by the same steps as the nAvgBytesPerSec
 * map, ending with the placeholder z115633 instead. apply matches the arguments to z115599, and
 * ResolveWithEnv checks the head of that binding through MatchExpressionHead. MatchExpressionHead
 * passes the items after the functor to BindTwoFields. On success, the frame binding m15616 and
 * z115617 is adjoined, and BuildAndForce forces one side call and then returns the rewritten call.
 * A failed head check falls through to TryMatchAlternate and finally to Globals.FALSE.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_WAVEFORMAT_nBlockAlign: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_WAVEFORMAT_nBlockAlign(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
			// mmpat binds the caller's arguments to z115599 within the closure's environment.
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.TypeMappings.xxxx.z115599, args, env);
			return ResolveWithEnv(matchEnv, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frams;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// getHead takes only the first value bound to z115599 as the expression to test.
			expr = env.lookupVariable(Zenletia.JLCA.Maps.TypeMappings.xxxx.z115599).getHead();
			// For example, a head whose functor is m15620 and whose arguments are (x y) binds
			// m15616 = x and z115617 = y. A different functor, or any other argument count,
			// returns theEmptyStream.
			if ((frams = MatchExpressionHead(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{	env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frams.getHead ());
				return BuildAndForce(env, globals);
			}
			else if ((frams = TryMatchAlternate(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{	env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frams.getHead ());
				// Reached only when the primary match fails and TryMatchAlternate returns
				// something other than theEmptyStream.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes back the frame it receives and binds nothing.
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// All solutions of m15604 applied to the list (z115605) are forced before the result
			// is built, and the value is dropped.
			env.lookupVariable(TypeMappings.xxxx.m15604).apply(env.lookupVariable(TypeMappings.xxxx.z115605).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Builds m15606 applied to two items: the result of m15622 on a list of the m15616
			// binding, then placeholder z115633. For (x y), this is m15606 applied to the result
			// of m15622 on (x), followed by z115633.
			return env.lookupVariable(TypeMappings.xxxx.m15606).apply(env.lookupVariable(TypeMappings.xxxx.m15622).apply(env.lookupVariable(TypeMappings.xxxx.m15616).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.TypeMappings.Placeholder.z115633).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The functor must be m15620. A null return means no match, and the returned
			// compound's cdr carries the arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.TypeMappings.xxxx.m15620)) != null)
				return BindTwoFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two items are required, so both car reads and both Compound casts of cdr act
			// on a list known to be long enough.
			if (exp.Length() == 2)
			{	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.TypeMappings.xxxx.m15616, exp.car));
				// Moves to the second and final item.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.TypeMappings.xxxx.z115617, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				// Returns the frame holding both bindings, and the caller adjoins its head.
				return cframe;
			}
			// Lists of any other length give the empty stream.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}	}

}
