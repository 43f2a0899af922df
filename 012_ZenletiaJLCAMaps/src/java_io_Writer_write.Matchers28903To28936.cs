/*
 * Pattern matchers for s-expression arguments, each returning a Flowable that is either a frame of
 * new bindings on success or KStream.theEmptyStream on failure. Entry matchers check a compound's
 * functor with WfeHelper.wfeFunctorCheckExpression, then destructure its argument list, binding
 * parts to symbols on the given Frame. Guarded matchers then evaluate a test in the environment
 * adjoined with that frame and keep the frame only if the test passes. Multi-element lists are
 * matched head first, and the tail is handed to numbered GenericInternalFunction continuations
 * through flatmap.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class java_io_Writer_write:ClosureAtom {
		/// <summary>
		/// Accepts only compounds whose functor is z126745; the check's non-null result is a
		/// compound whose cdr is its argument list.
		/// </summary>
		public Flowable m28936(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745))!=null)return z128935(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly two arguments: for (a b) it binds z126741=a and m26742=b and returns the
		/// extended frame as the single match; (a) or (a b c) gives the empty stream.
		/// </summary>
		public Flowable z128935(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, (Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Flowable)exp.car));
				exp=exp.cdr;
				return (Flowable)cframe;
			}else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts functor m26752 and passes its arguments to a one-argument guarded match.
		/// </summary>
		public Flowable z128933(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752))!=null)return m28932(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;
		}
		public Flowable m28932(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Matches only a one-element list: the element is bound first, and the guard then runs
			// against that binding.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)return z128931(z128929(exp.car, cframe, env, globals), env, globals);else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns a guard result into a match result. A failed binding stays empty, and an empty
		/// guard result fails. A single FALSE rejects the frame, while any other single value keeps
		/// matchresult unchanged. A stream of several values is flatmapped through internal
		/// function 24 with matchresult captured.
		/// </summary>
		public Flowable z128931(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else {
				Flowable ret=null;
				ret = m28928(env.adjoin((Frame)matchresult), globals);
				if(ret == KStream.theEmptyStream)ret = KStream.theEmptyStream;else if(ret.isSingletonStream()){if(ret!=Globals.FALSE)ret = matchresult;else ret = KStream.theEmptyStream;}else ret = ret.flatmap(new GenericInternalFunction(this, 24, new object[] { matchresult }));
				return ret;
			}
		}
		/// <summary>
		/// Guard: calls the value of z126803 with two arguments, the value bound to m26802 and the
		/// result of calling z126927 on the one-element list (m880); the lists are built by cross
		/// with Compound.consFunc ending in nil.
		/// </summary>
		public Flowable m28928(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m880.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		/// <summary>
		/// Binds the whole expression to m26802, so the guard above sees it through env.adjoin.
		/// </summary>
		public Flowable z128929(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Flowable)exp));
			return (Flowable)cframe;
		}
		/// <summary>
		/// Accepts functor m26748 and requires at least one argument.
		/// </summary>
		public Flowable z128927(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748))!=null)return m28926(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;
		}
		public Flowable m28926(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The first argument must itself match the two-argument z126745 form; each resulting
			// frame is then continued by internal function 23 with the remaining arguments, env
			// and globals.
			if(exp!=Compound.nil)return z128921(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[ ]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as m28932: a one-element list, bound to m26802 and then checked by the guard
		/// m28922.
		/// </summary>
		public Flowable z128919(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)return z128925(z128923(exp.car, cframe, env, globals), env, globals);else return KStream.theEmptyStream;
		}
		public Flowable z128925(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else {
				Flowable ret=null;
				ret = m28922(env.adjoin((Frame)matchresult), globals);
				// Same outcome rules as z128931, with multi-valued guard results routed to
				// internal function 22.
				if(ret == KStream.theEmptyStream)ret = KStream.theEmptyStream;else if(ret.isSingletonStream()){if(ret!=Globals.FALSE)ret = matchresult;else ret = KStream.theEmptyStream;}else ret = ret.flatmap(new GenericInternalFunction(this, 22, new object[] { matchresult }));
				return ret;
			}
		}
		/// <summary>
		/// Builds the same call as m28928.
		/// </summary>
		public Flowable m28922(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m880.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		/// <summary>
		/// Binds the element to m26802 for the guard in m28922.
		/// </summary>
		public Flowable z128923(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, (Flowable)exp));
			return (Flowable)cframe;
		}
		/// <summary>
		/// Same check as m28936, applied to the head of an argument list in m28926.
		/// </summary>
		public Flowable z128921(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745))!=null)return m28920(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two arguments exactly as z128935 does and fails on any other length.
		/// </summary>
		public Flowable m28920(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, (Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Flowable)exp.car));
				exp=exp.cdr;
				return (Flowable)cframe;
			}else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts functor m26752 and hands the arguments to a head-then-tail match.
		/// </summary>
		public Flowable m28918(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752))!=null)return z128917(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;
		}
		public Flowable z128917(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Matches the head through z128905 then z128907, and continues each frame with
			// internal function 21 on the tail; an empty list fails.
			if(exp!=Compound.nil)return z128907(z128905(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 21, new object[ ]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the head to z127115 and filters it with the guard m28912, then continues with
		/// internal function 20 on the tail.
		/// </summary>
		public Flowable z128903(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil)return m28912(m28910(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new object[ ]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a one-element list, whose element is bound to z127193 and then checked by
		/// m28916.
		/// </summary>
		public Flowable m28908(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)return m28916(m28914(exp.car, cframe, env, globals), env, globals);else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same keep-or-reject rules as z131, with multi-valued guard results routed to
		/// internal function 19.
		/// </summary>
		public Flowable m28916(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else {
				Flowable ret=null;
				ret = z128913(env.adjoin((Frame)matchresult), globals);
				if(ret == KStream.theEmptyStream)ret = KStream.theEmptyStream;else if(ret.isSingletonStream()){if(ret!=Globals.FALSE)ret = matchresult;else ret = KStream.theEmptyStream;}else ret = ret.flatmap(new GenericInternalFunction(this, 19, new object[] { matchresult }));
				return ret;
			}
		}
		/// <summary>
		/// Guard: calls z126803 with the value of z127193 and the result of calling m26842 with no
		/// arguments.
		/// </summary>
		public Flowable z128913(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		/// <summary>
		/// Binds the element to z127193 for the guard in z128913.
		/// </summary>
		public Flowable m28914(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127193, (Flowable)exp));
			return (Flowable)cframe;
		}
		/// <summary>
		/// Uses the same keep-or-reject rules, with multi-valued guard results routed to internal
		/// function 18.
		/// </summary>
		public Flowable m28912(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;else {
				Flowable ret=null;
				ret = z128909(env.adjoin((Frame)matchresult), globals);
				if(ret == KStream.theEmptyStream)ret = KStream.theEmptyStream;else if(ret.isSingletonStream()){if(ret!=Globals.FALSE)ret = matchresult;else ret = KStream.theEmptyStream;}else ret = ret.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }));
				return ret;
			}
		}
		/// <summary>
		/// Guard: calls z126803 with the value of z127115 and the result of calling m26842 with no
		/// arguments.
		/// </summary>
		public Flowable z128909(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26842).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		/// <summary>
		/// Binds the head element to z127115 so that z128909 can read it from the adjoined
		/// environment.
		/// </summary>
		public Flowable m28910(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z127115, (Flowable)exp));
			return (Flowable)cframe;
		}

	}
}
