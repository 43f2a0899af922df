/*
 * Three closure atoms, one per target name, each match their argument list against a head pattern
 * and, on success, run a fixed body through functions looked up in the environment. Each apply
 * binds the arguments under one shared variable, takes the head of that binding and tries the
 * patterns in order, so the earlier pattern wins. When the first pattern matches, its bindings are
 * adjoined to the environment before the body runs. A failed first pattern falls back to a
 * catch-all that yields an empty compound.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_MIXERLINE_Target_wMid : ClosureAtom {
		public com_ms_win32_MIXERLINE_Target_wMid(Environment env) : base(env) {
		}

		/// <summary>
		/// The environment returned by MUtils.mmpat holds the whole argument list under
		/// xxxx.z118155, and the dispatcher reads its head from there.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment closureEnv=null;
			closureEnv=MUtils.mmpat(xxxx.z118155, args, env);
			return  m18374(closureEnv, globals);
		}

		public Flowable m18374(Environment env, Globals globals) {
			Sexp head=env.lookupVariable(xxxx.z118155).getHead();
			Flowable f=null;
			Frame cframe=PairFrame.nil;
			// The pattern methods return either a frame or KStream.theEmptyStream, compared by
			// reference, so only that exact object counts as a failed match.
			if((object) (f=  m18376(head, cframe, env, globals)) != (object) KStream.theEmptyStream) {
				env=env.adjoin((Frame) f.getHead());
				return z118377(env, globals);
			}
			else
			if((object) (f=  z118379(head, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
				env=env.adjoin((Frame) f.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable z118379( Sexp expr,Frame cframe,Environment env,Globals globals)
		=>cframe;

		public Flowable z118377(Environment env, Globals globals) {
			// The first call runs only for its effects: forceAllSolutions drains its result, which
			// is then dropped, so it must run before the return value is built.
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.z118201).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
			// The result is m18162 applied to a two-element list: m18178's result on the
			// one-element list holding m18172's bound value, followed by the constant
			// xxxxx.m18378.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.m18178).apply(env.lookupVariable(xxxx.m18172).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,((Sexp) xxxxx.m18378).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
		}
		public Flowable m18376( Sexp exp,Frame cframe,Environment env,Globals globals) {
			// wfeFunctorCheckExpression yields null unless the head has functor xxxx.m18176; its
			// cdr is the argument list.
			if((( exp=WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m18176)) != null))
			return z118375(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z118375( Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly two arguments are needed: for (F a b) the frame binds m18172 to a and
			// z118173 to b, while (F a) or (F a b c) returns the empty stream, so the dispatcher
			// falls back to an empty result.
			if(exp.Length() == 2) {
				cframe=cframe.addBinding(new Binding(xxxx.m18172, (Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(xxxx.z118173, (Flowable) exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same dispatch as the wMid atom; only the constant paired with m18178's result differs
	/// (xxxxx.m18388).
	/// </summary>
	public class com_ms_win32_MIXERLINE_Target_wPid : ClosureAtom {
		public com_ms_win32_MIXERLINE_Target_wPid(Environment env) : base(env) {
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment closureEnv=null;
			closureEnv=MUtils.mmpat(xxxx.z118155, args, env);
			return  m18384(closureEnv, globals);
		}

		public Flowable m18384(Environment env, Globals globals) {
			Sexp head=env.lookupVariable(xxxx.z118155).getHead();
			Flowable f=null;
			Frame cframe=PairFrame.nil;
			if((object) (f=  m18386(head, cframe, env, globals)) != (object) KStream.theEmptyStream) {
				env=env.adjoin((Frame) f.getHead());
				return z118387(env, globals);
			}
			else
			if((object) (f=  z118389(head, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
				env=env.adjoin((Frame) f.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable z118389( Sexp expr,Frame cframe,Environment env,Globals globals)
		=>cframe;

		public Flowable z118387(Environment env, Globals globals) {
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.z118201).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.m18178).apply(env.lookupVariable(xxxx.m18172).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,((Sexp) xxxxx.m18388).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
		}
		public Flowable m18386( Sexp exp,Frame cframe,Environment env,Globals globals) {
			if((( exp=WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m18176)) != null))
			return z118385(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z118385( Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 2) {
				cframe=cframe.addBinding(new Binding(xxxx.m18172, (Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(xxxx.z118173, (Flowable) exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Unlike the other two atoms, its first pattern takes no argument apart, so its body uses no
	/// argument values.
	/// </summary>
	public class com_ms_win32_MIXERLINECONTROLS : ClosureAtom {
		public com_ms_win32_MIXERLINECONTROLS(Environment env) : base(env) {
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment closureEnv=null;
			closureEnv=MUtils.mmpat(xxxx.z118155, args, env);
			return  m18394(closureEnv, globals);
		}

		public Flowable m18394(Environment env, Globals globals) {
			Sexp head=env.lookupVariable(xxxx.z118155).getHead();
			Flowable f=null;
			Frame cframe=PairFrame.nil;
			// z118395 returns the given frame unchanged, so the first pattern matches whenever the
			// fallback would, and the body runs without adding bindings.
			if((object) (f=  z118395(head, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
				env=env.adjoin((Frame) f.getHead());
				return m18396(env, globals);
			}
			else
			if((object) (f=  z118399(head, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream) {
				env=env.adjoin((Frame) f.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable z118399( Sexp expr,Frame cframe,Environment env,Globals globals)
		=>cframe;

		public Flowable m18396(Environment env, Globals globals) {
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.z118397).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
			// m18164 is called with an empty argument list, its result is wrapped in a one-element
			// list for z118163, and that result is paired with the constant xxxxx.m18398 before
			// being passed to m18162.
			return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,((Sexp) xxxxx.m18398).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
		}
		public Flowable z118395( Sexp expr,Frame cframe,Environment env,Globals globals)
		=>cframe;
	}
}
