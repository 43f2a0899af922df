/*
 * Defines a closure that binds its arguments to one pattern variable, takes the head of that value
 * as the subject and tries two match forms in order. When the first form matches, its frame joins
 * the environment and the clause runs: one bound function called for its effects, then a nested
 * call chain ending with this class's marker, whose result is returned. A match on the second form
 * returns an empty list, and failing both yields the false value.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	
	public class com_ms_win32_winm:ClosureAtom
	{
		public com_ms_win32_winm(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment boundEnv = null;
			boundEnv = MUtils.mmpat(xxxx.z131929, args, env);
			return this.EvaluateMatch(boundEnv, globals);
		}
		public Flowable EvaluateMatch(Environment env, Globals globals)
		{
			Sexp subject = env.lookupVariable(xxxx.z131929).getHead();
			Flowable match = null;
			Frame frames = PairFrame.nil;
			// Comparing through System.Object tests identity and skips any overloaded equality;
			// the first form here checks nothing and returns the frame it is given, so this branch
			// is taken unless that frame is the empty-stream object itself.
			if ((System.Object) (match = this.MatchFirstForm(subject, PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return this.EvaluateClause(env, globals);
			}
			else if ((System.Object) (match = this.MatchAlternateForm(subject, PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchAlternateForm(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvaluateClause(Environment env, Globals globals)
		{
			// forceAllSolutions drains the whole result stream, so this call's effects finish
			// before the returned call chain below is built.
			env.lookupVariable(xxxx.m31934).apply(env.lookupVariable(xxxx.z131935).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(xxxx.m31936).apply(env.lookupVariable(xxxx.z131937).apply(env.lookupVariable(xxxx.m31938).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) EmptyMapMarker.z131939).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFirstForm(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
