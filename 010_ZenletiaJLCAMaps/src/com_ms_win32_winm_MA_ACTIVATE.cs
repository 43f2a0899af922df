/*
 * Defines a closure that accepts a subject only when it passes a functor check and has exactly two
 * arguments after the functor, binding those two to fixed names in a fresh frame. On a match the
 * frame is adjoined to the environment and the clause makes three calls in order: two forced for
 * their effects, the second receiving the first bound argument, then a returned call chain that
 * ends with this class's marker. Otherwise the alternate form, which checks nothing, decides
 * between an empty list and the false value.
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
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	
	public class com_ms_win32_winm_MA_ACTIVATE:ClosureAtom
	{
		public com_ms_win32_winm_MA_ACTIVATE(Environment env):base(env)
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
			if ((System.Object) (match = this.MatchFirstForm(subject, frames, env, globals)) != (System.Object) KStream.theEmptyStream)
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
			env.lookupVariable(xxxx.m31934).apply(env.lookupVariable(xxxx.z131935).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Runs only after the call above has been forced, and receives the value BindPair
			// bound to m31946, the first argument after the functor.
			env.lookupVariable(xxxx.m31952).apply(env.lookupVariable(xxxx.m31946).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(xxxx.m31936).apply(env.lookupVariable(xxxx.z131937).apply(env.lookupVariable(xxxx.m31938).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) EmptyMapMarker.z131953).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the check means the functor did not match; a non-null result is cast to
			// Compound, and cdr drops the functor so BindPair sees only the arguments.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m31950)) != null)
				return this.BindPair(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only exactly two arguments bind: for a subject (F a b) that passes the check, m31946
			// gets a and z131947 gets b, while (F a) or (F a b c) give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m31946, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z131947, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
