/*
 * Classifies the single argument of a call by pattern and runs the action of the first pattern
 * that fits. apply binds args to xxxx.m79940 via MUtils.mmpat, and m82928 tests the head of that
 * variable against three matchers in order, adjoining the winning Frame to the environment. The
 * z179973 case is matched in two stages. Its first argument is matched alone, and each resulting
 * frame is then passed through flatmap and call, with the rest of the argument list carried in a
 * state array, so that the second argument can be matched.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;

	using System;

	public class com_ms_fx_FxFont_getFontMetricsCallback : ClosureAtom{	
		public com_ms_fx_FxFont_getFontMetricsCallback(Environment env) : base(env){
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment env_ = null;
			env_  = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940,args, env);
			return m82928(env_,globals);
		}

		public Flowable m82928(Environment env, Globals globals){	
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable match = null;	
			Frame the__empty__frame = PairFrame.nil;	
			 // A z179973 match leads to calling the closure found under xxxx.z180181 with an empty
			 // argument list.
			 if((match = z182933(expr,the__empty__frame,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Compound.nil, null ,globals);
			}
			else if((match = z182935(expr,the__empty__frame,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil, null ,globals);
			}
			else if((match = m82936(expr,the__empty__frame,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable m82936(Sexp expr,Frame cframe, Environment env, Globals globals){
			return cframe;
		}

		public Flowable z182935(Sexp exp,Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null){
				return m82934(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable m82934(Compound exp,Frame cframe, Environment env, Globals globals){
			// z180051 takes exactly one argument, bound to m80008; for (x), m80008 becomes x.
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable z182933(Sexp exp,Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null){
				return m82932(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable m82932(Compound exp,Frame cframe, Environment env, Globals globals){
			// The first argument is matched by z182931, and flatmap hands each frame it yields to
			// call with label 0. The state array holds exp.cdr, env and globals, in the order call
			// unpacks them. An empty list fails at once.
			if(exp != Compound.nil){
				return z182931(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { exp.cdr,env,globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable z182929(Compound exp,Frame cframe, Environment env, Globals globals){
			// Sees the arguments left after the first, and exactly one must remain. For
			// z179973(m80036(a, b), c) this gets (c), giving z180033 = a, m79970 = b and m80008 =
			// c.
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable z182931(Sexp exp,Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null){
				return m82930(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable m82930(Compound exp,Frame cframe, Environment env, Globals globals){
			// Exactly two arguments, bound in order to z180033 and m79970.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable arg_ = null;
			int temp_action_ = label;
			// Only label 0 is handled. arg is the frame from the first-argument match, and the
			// state is unpacked in the order built at the flatmap. Any other label returns null.
			if (temp_action_ == 0) {
				arg_ = z182929(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
			}
			return arg_;
		}
	}
}
