/*
 * Matches the single argument that MUtils.mmpat binds to xxxx.m18968 against three patterns in
 * turn, and evaluates the first one that fits. The first pattern is a xxxx.m19016 form: its first
 * element must be a two-part xxxx.m19006 form, and exactly one more element must follow. The
 * second is a xxxx.z119033 form with exactly one element, and the third accepts anything. Each
 * matcher returns a frame of bindings when it succeeds and KStream.theEmptyStream when it fails.
 * The first pattern is split across a flatmap continuation that comes back in through call.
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
namespace Zenletia.JLCA.Maps {
	public class com_ms_com_Variant_putIntRef:ClosureAtom {
		public com_ms_com_Variant_putIntRef(Environment env):base(env) {
		}
		/// <summary>
		/// Binds args to xxxx.m18968 in a new environment, then hands that environment to m19718 to
		/// dispatch on the bound value.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment _env_=null;
			_env_=MUtils.mmpat(xxxx.m18968,args,env);
			return m19718(_env_,globals);
		}
		/// <summary>
		/// The order of the tests sets priority. For example, (m19016 (m19006 a b) c) matches the
		/// first pattern with xxxx.m19002=a, xxxx.z119003=b and xxxx.z119007=c. Only the head frame
		/// of a successful match is adjoined to env.
		/// </summary>
		public Flowable m19718(Environment env, Globals globals) {
			Sexp unusedExpression=env.lookupVariable(xxxx.m18968).getHead();
			Flowable unusedReturnedList=null;
			Frame cframe=PairFrame.nil;
			if((unusedReturnedList=z119723(unusedExpression,cframe,env,globals))!=KStream.theEmptyStream) {
				env=env.adjoin((Frame)(Object)unusedReturnedList.getHead());
				// Applies xxxx.m19444 to a two-element list: xxxx.z119071 applied to the value of
				// xxxx.m19002, then xxxx.z119071 applied to the value of xxxx.z119007. Each list
				// is built by cross over Compound.consFunc and ends in Compound.nil.
				return env.lookupVariable(xxxx.m19444).apply(env.lookupVariable(xxxx.z119071).apply(env.lookupVariable(xxxx.m19002).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z119071).apply(env.lookupVariable(xxxx.z119007).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
			} else {
				if((unusedReturnedList=z119725(unusedExpression,cframe,env,globals))!=KStream.theEmptyStream) {
					env=env.adjoin((Frame)(Object)unusedReturnedList.getHead());
					// The second pattern matched, so xxxx.m19034 is called with an empty argument
					// list.
					return env.lookupVariable(xxxx.m19034).apply((Compound)Compound.nil,(Flowable)null,globals);
				} else {
					if((unusedReturnedList=m19726(unusedExpression,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
						env=env.adjoin((Frame)(Object)unusedReturnedList.getHead());
						// Reached when m19726 returns anything other than the empty stream;
						// otherwise the result is Globals.FALSE.
						return Compound.nil;
					} else return Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Catch-all matcher: it ignores the expression and returns the frame it was given.
		/// </summary>
		public Flowable m19726(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable z119725(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z119033);
			if(exp!=null)
				return m19724(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m19724(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts exactly one element and binds it to xxxx.z119007; zero elements, or two or
			// more, fail.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
				cframe=cframe.addBinding(new Binding(xxxx.z119007,(Flowable)exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
		}
		public Flowable z119723(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m19016);
			if(exp!=null)
				return m19722(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element is matched by z119721. flatmap then runs the rest of the match on each
		/// resulting frame, through call with label 0. The state order (cdr, env, globals) must
		/// stay in step with the casts in call.
		/// </summary>
		public Flowable m19722(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil) {
				{
					Flowable e;
					e=z119721(exp.car,cframe,env,globals);
					com_ms_com_Variant_putIntRef self=this;
					int label=0;
					Object[] state=new Object[3];
					state[0]=exp.cdr;
					state[1]=env;
					state[2]=globals;
					return e.flatmap(new GenericInternalFunction(self,label,state));
				}
			} else return KStream.theEmptyStream;
		}
		public Flowable z119719(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
				cframe=cframe.addBinding(new Binding(xxxx.z119007,(Flowable)exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
		}
		public Flowable z119721(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m19006);
			if(exp!=null)
				return m19720(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m19720(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Needs exactly two elements, which it binds to xxxx.m19002 and xxxx.z119003 in that
			// order.
			if(exp.Length()==2) {
				cframe=cframe.addBinding(new Binding(xxxx.m19002,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(xxxx.z119003,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation used by flatmap in m19722: label 0 passes arg as the frame to z119719, and
		/// any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable retval=null;
			switch(label) {
				case 0:
					{
						retval=z119719((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
						break;
					}
			}
			return retval;
		}
	}
}
