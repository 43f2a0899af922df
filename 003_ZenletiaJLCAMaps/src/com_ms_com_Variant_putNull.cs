/*
 * Matches the single argument that MUtils.mmpat binds to xxxx.m18968 against three patterns in
 * turn, and evaluates the first one that fits. The first is a xxxx.m19016 form that holds exactly
 * one xxxx.m19006 form of two elements, binding xxxx.m19002 and xxxx.z119003. The second is a
 * xxxx.z119033 form with nothing after the functor, and the third accepts anything. A matcher
 * returns a frame when it succeeds and KStream.theEmptyStream when it fails, and the head frame is
 * adjoined to the environment before the result is built.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx;
using xxxxx=Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
	public class com_ms_com_Variant_putNull:ClosureAtom {
		public com_ms_com_Variant_putNull(Environment env):base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment _env_=null;
			_env_=MUtils.mmpat(xxxx.m18968,args,env);
			return z119731(_env_,globals);
		}
		/// <summary>
		/// Patterns are tried in a fixed order. For example, (m19016 (m19006 a b)) takes the first
		/// branch with xxxx.m19002=a, and (m19016 (m19006 a b) c) falls through because m19734
		/// allows only one element.
		/// </summary>
		public Flowable z119731(Environment env, Globals globals) {
			Sexp unusedExpression=env.lookupVariable(xxxx.m18968).getHead();
			Flowable unusedReturnedList=null;
			Frame cframe=PairFrame.nil;
			if((unusedReturnedList=z119735(unusedExpression,cframe,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)(Object)unusedReturnedList.getHead());
				// Applies xxxx.m19444 to a two-element list: xxxx.z119071 applied to the value of
				// xxxx.m19002, then xxxx.m18994 applied to the constant xxxxx.m19736. Both lists
				// are built with cross over Compound.consFunc.
				return env.lookupVariable(xxxx.m19444).apply(env.lookupVariable(xxxx.z119071).apply(env.lookupVariable(xxxx.m19002).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m18994).apply(((Sexp)xxxxx.m19736).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
			} else {
				if((unusedReturnedList=m19738(unusedExpression,cframe,env,globals))!=KStream.theEmptyStream) {
					env=env.adjoin((Frame)(Object)unusedReturnedList.getHead());
					// xxxx.m19034 is called with an empty argument list.
					return env.lookupVariable(xxxx.m19034).apply((Compound)Compound.nil,(Flowable)null,globals);
				} else {
					if((unusedReturnedList=z119739(unusedExpression,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
						env=env.adjoin((Frame)(Object)unusedReturnedList.getHead());
						// Reached when z119739 returns anything other than the empty stream;
						// otherwise Globals.FALSE is returned.
						return Compound.nil;
					} else return Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Catch-all matcher: it returns its frame without examining the expression.
		/// </summary>
		public Flowable z119739(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable m19738(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z119033);
			if(exp!=null)
				return z119737(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z119737(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Matches only when the functor has no further elements, and adds no bindings.
			if(exp==Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable z119735(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m19016);
			if(exp!=null)
				return m19734(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m19734(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one element is required, and it must itself match the xxxx.m19006 form.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
				return z119733(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z119733(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m19006);
			if(exp!=null)
				return m19732(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m19732(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Needs exactly two elements, bound to xxxx.m19002 and xxxx.z119003 in that order; any
			// other length fails.
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(xxxx.m19002,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(xxxx.z119003,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
