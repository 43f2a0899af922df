/*
 * Matches the single argument of a call against three patterns in turn and returns the result of
 * the first that fits. apply binds the incoming args to xxxx.m79940 through MUtils.mmpat, and
 * m82916 takes the head of that variable as the expression to test. Each matcher threads a Frame
 * of bindings and returns a frame on success or KStream.theEmptyStream on failure. A successful
 * frame is adjoined to the environment before the chosen case runs.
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

	public class com_ms_fx_FxFont_getFontList : ClosureAtom{	
		public com_ms_fx_FxFont_getFontList(Environment env) : base(env){
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment env_ = null;
			env_  = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940,args, env);
			return m82916(env_,globals);
		}

		public Flowable m82916(Environment env, Globals globals){	
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable match = null;	
			Frame the__empty__frame = PairFrame.nil;	
			// The nested z179973 form is tried first, then the bare z180051 form, then z182923,
			// which returns the frame it is given without looking at expr.
			if((match = m82920(expr,the__empty__frame,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)match.getHead());
				// xxxx.m79988 is not among the names this match binds, so its value is looked up
				// from the enclosing environment.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
			}
			else if((match = m82922(expr,the__empty__frame,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)match.getHead());
				// The z180051 form calls the closure bound to xxxx.m80052 with an empty argument
				// list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil, null ,globals);			
			}
			else if((match = z182923(expr,the__empty__frame,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z182923(Sexp expr,Frame cframe, Environment env, Globals globals){
			return cframe;
		}

		public Flowable m82922(Sexp exp,Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null){
				return z182921(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable z182921(Compound exp,Frame cframe, Environment env, Globals globals){
			// z180051 must appear with no arguments at all.
			if(exp == Compound.nil){
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A null from WfeHelper means expr is not a z179973 form, giving the empty stream;
		/// otherwise its argument list is checked by z182919.
		/// </summary>
		public Flowable m82920(Sexp exp,Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null){
				return z182919(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable z182919(Compound exp,Frame cframe, Environment env, Globals globals){
			// Exactly one argument: (x) goes on to m82918, while () and (x y) give the empty
			// stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				return m82918(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable m82918(Sexp exp,Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null){
				return z182917(((Compound)exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable z182917(Compound exp,Frame cframe, Environment env, Globals globals){
			// For (a b), z180033 is bound to a and m79970 to b; one or three arguments give no
			// match.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
