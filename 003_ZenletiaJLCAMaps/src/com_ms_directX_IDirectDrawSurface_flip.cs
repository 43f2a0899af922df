/*
 * Rewrites one bound expression into a new expression by trying two shapes in order and building
 * the result from functions looked up in the environment. `apply` binds the incoming arguments
 * under m60892, and `Rewrite` reads that binding back. `MatchFirstForm` requires functor z160911
 * whose first argument is an m60908 term, followed by exactly two more arguments. Matching that
 * first argument hands the frame on through `flatmap`, and the `call` dispatcher continues it with
 * `MatchFlipArgs`. `MatchSecondForm` requires functor m60920 with exactly two arguments. Both
 * forms bind the last two arguments to m60934 and z160935, so either result builder can read them.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// A closure atom: the runtime calls `apply` with an argument list, and `call` is the callback
	/// entry that continuation objects built here use.
	/// </summary>
	public class com_ms_directX_IDirectDrawSurface_flip:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment is passed straight to the base closure, and later lookups in `apply`
		/// read from it as `env`.
		/// </summary>
		public com_ms_directX_IDirectDrawSurface_flip(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// `MUtils.mmpat` combines `args` with the pattern m60892 and the closure's
			// environment; `Rewrite` depends on m60892 being bound in the resulting environment.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
			return Rewrite(newEnv, globals);
		}
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Only the head of the value bound to m60892 is matched; any further elements of that
			// value are ignored.
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable bindings = null;
			// Every match attempt starts from the empty frame, so bindings from a failed first
			// form cannot leak into the second.
			Frame frame = PairFrame.nil;
			// `KStream.theEmptyStream` is the failure signal for all matchers, compared by
			// reference; the first form is tried before the second.
			if((Object) (bindings = MatchFirstForm(expression, frame, env, globals)) != (Object) KStream.theEmptyStream)
			{
				// Only the head frame of the match stream is adjoined, so one match is used even
				// if the stream holds more.
				env = env.adjoin((Frame)bindings.getHead());
				// Builds `m60914(z160915(m60916(m60904), m36944), z160917(m60912(m60896(z127211),
				// m60916(m60934)), m60916(z160935)))`, where each function comes from `env`. Each
				// argument list is made by crossing values with `Compound.consFunc` onto
				// `Compound.nil`.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m36944).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z127211).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if((Object) (bindings = MatchSecondForm(expression, frame, env, globals)) != (Object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bindings.getHead());
				// Calls z160921 on five items: TRUE, `m60922(z160923())`, m36944, `m60924` of two
				// `z160943` results, and `m60896(m7352)`. The first `z160943` call wraps
				// `theexecuting(m60946, m60934)`, and the second wraps the same for z160935.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp) Globals.TRUE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m36944).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, (Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z127211).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946, (Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160913).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			else if((Object) (bindings = MatchAny(expression, PairFrame.nil, env, globals)) != (Object) KStream.theEmptyStream)
			{
				// Reached when neither form matches; the adjoined environment is not used
				// afterwards.
				env = env.adjoin((Frame)bindings.getHead());
				// The empty compound is the "no rewrite" result, which is distinct from the FALSE
				// returned in the last branch.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given without inspecting `expr`, so the result is
		/// `PairFrame.nil` when called from `Rewrite`.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// `wfeFunctorCheckExpression` gives null unless `exp` has the functor m60920; when it
		/// matches, the returned compound's `cdr` is its argument list.
		/// </summary>
		public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
				return MatchSecondFormArgs(((Compound)(Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Example: for (m60920 a b) the `cdr` is (a b), so m60934 is bound to a and z160935 to b.
		/// An argument list of length 1 or 3 yields the empty stream.
		/// </summary>
		public Flowable MatchSecondFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor check as the second form, but against z160911, and the arguments go to
		/// `MatchFirstFormArgs`.
		/// </summary>
		public Flowable MatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
				return MatchFirstFormArgs(((Compound)(Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument as a target, then continues with the remaining arguments for
		/// each frame the target match yields.
		/// </summary>
		public Flowable MatchFirstFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A form with no arguments fails here before `exp.car` would be read.
			if((Object) exp != (Object) Compound.nil)
			{
				// On a target mismatch, `flatmap` runs over the empty stream, so the continuation
				// produces nothing.
				Flowable arg = MatchTarget(exp.car, cframe, env, globals);
				com_ms_directX_IDirectDrawSurface_flip rec = this;
				// The continuation carries the remaining arguments, `env` and `globals` in slots 0
				// to 2, and label 0 routes it to `MatchFlipArgs` in `call`.
				return arg.flatmap(new GenericInternalFunction(rec, 0, new Object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the same two names as `MatchSecondFormArgs`, so the first form needs exactly three
		/// arguments in total, for example (z160911 (m60908 x y) a b).
		/// </summary>
		public Flowable MatchFlipArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for an m60908 term, whose arguments are checked by `MatchTargetArgs`.
		/// </summary>
		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
				return MatchTargetArgs(((Compound)(Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: the first is bound to m60904, which the first result builder
			// reads, and the second to z160905.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatch point for `GenericInternalFunction`; `arg` is the frame produced by the earlier
		/// match, and `state` is the array built in `MatchFirstFormArgs`.
		/// </summary>
		override public Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable _R;
			switch(label)
			{
				
				// The casts rely on the slot order set when the continuation was created; changing
				// one side requires changing the other.
				case 0:  _R = MatchFlipArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// An unknown label yields null rather than the empty stream.
				default: _R = null;
					break;
				
			}
			return _R;
		}
	}
}
