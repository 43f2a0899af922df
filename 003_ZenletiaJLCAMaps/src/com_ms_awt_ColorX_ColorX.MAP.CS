using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{ 
	public class com_ms_awt_ColorX_ColorX : ClosureAtom {
		public com_ms_awt_ColorX_ColorX(Environment env)
			: base(env)  {
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916, args, env);
			return Dispatch(matchEnv, globals);
		}

		public Flowable Dispatch(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = MatchIntForm(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15159)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5160)
						.apply((Compound)Compound.nil,(Flowable)null,globals)
						.cross(Compound.consFunc,(Flowable)Compound.nil))
					,null,globals)
					.flatmap(new ifinternalfunction(2,1,(Ifable)this,env,globals));
			}
			else if ((result = MatchFloatForm(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15159)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5160)
						.apply((Compound)Compound.nil,(Flowable)null,globals)
						.cross(Compound.consFunc,(Flowable)Compound.nil))
					,null,globals)
					.flatmap(new ifinternalfunction(4,3,(Ifable)this,env,globals));
			}
			else if ((result = MatchRgbForm(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15159)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5160)
						.apply((Compound)Compound.nil,(Flowable)null,globals)
						.cross(Compound.consFunc,(Flowable)Compound.nil))
					,null,globals)
					.flatmap(new ifinternalfunction(6,5,(Ifable)this,env,globals));
			}
			else if ((result = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}

		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		public Flowable MatchRgbForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934)) != null)
				return MatchRgbArguments(((Compound)exp).cdr,cframe,env,globals);
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchRgbArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928 , (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998 , (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
			
		}

		public Flowable MatchFloatForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934)) != null)
				return MatchFloatArguments(((Compound)exp).cdr,cframe,env,globals);
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchFloatArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			
			if (exp != Compound.nil)
			{
				Flowable matchResult = FilterFloatRed(BindFloatRed(exp.car, cframe, env, globals), env, globals);
				com_ms_awt_ColorX_ColorX instance = this;
				int label = 9;
				object[] localState= new object[]{exp.cdr,env,globals};
				return matchResult.flatmap(new GenericInternalFunction(instance, label, localState));
			}
			else 
				return KStream.theEmptyStream;
			
		}

		public Flowable MatchFloatGreen(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				Flowable matchResult = FilterFloatGreen(BindFloatGreen(exp.car, cframe, env, globals), env, globals);
				com_ms_awt_ColorX_ColorX instance = this;
				int label = 8;
				object[] localState= new object[]{exp.cdr,env,globals};
				return matchResult.flatmap(new GenericInternalFunction(instance, label, localState));
			}
			else 
				return KStream.theEmptyStream;
			
		}

		public Flowable MatchFloatBlue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil && exp.cdr == Compound.nil)) 
				return FilterFloatBlue(BindFloatBlue(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
			
		}

		public Flowable FilterFloatBlue(Flowable matchResult, Environment env, Globals globals) {
			if (matchResult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = TestFloatBlue(env.adjoin((Frame)matchResult), globals);
				if(result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream()) 
					if (result != Globals.FALSE)
						result = matchResult;
					else
						result = KStream.theEmptyStream;
				
				else {
					Flowable tmpfilter = result;
					com_ms_awt_ColorX_ColorX instance = this;
					int label = 7;
					object[] localState = new object[]{matchResult};
					result = tmpfilter.flatmap(new GenericInternalFunction(instance, label, localState));
				}
				return result;
			}
		}

		public Flowable TestFloatBlue(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5150).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5162)
					.apply((Compound)Compound.nil,(Flowable)null,globals)
					.cross(Compound.consFunc,(Flowable)Compound.nil))
				,null,globals);
		}

		public Flowable BindFloatBlue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5150 , (Flowable)exp));
			return cframe;
		}

		public Flowable FilterFloatGreen(Flowable matchResult, Environment env, Globals globals) {
			if (matchResult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = TestFloatGreen(env.adjoin((Frame)matchResult), globals);
				if(result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream()) 
					if (result != Globals.FALSE)
						result = matchResult;
					else
						result = KStream.theEmptyStream;
				
				else {
					Flowable tmpfilter = result;
					com_ms_awt_ColorX_ColorX instance = this;
					int label = 6;
					object[] localState = new object[]{matchResult};
					result = tmpfilter.flatmap(new GenericInternalFunction(instance, label, localState));
				}
				return result;
			}
		}

		public Flowable TestFloatGreen(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5120).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5162)
					.apply((Compound)Compound.nil,(Flowable)null,globals)
					.cross(Compound.consFunc,(Flowable)Compound.nil))
				,null,globals);
		}

		public Flowable BindFloatGreen(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5120 , (Flowable)exp));
			return cframe;
		}

		public Flowable FilterFloatRed(Flowable matchResult, Environment env, Globals globals) {
			if (matchResult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = TestFloatRed(env.adjoin((Frame)matchResult), globals);
				if(result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream()) 
					if (result != Globals.FALSE)
						result = matchResult;
					else
						result = KStream.theEmptyStream;
				
				else {
					Flowable tmpfilter = result;
					com_ms_awt_ColorX_ColorX instance = this;
					int label = 5;
					object[] localState = new object[]{matchResult};
					result = tmpfilter.flatmap(new GenericInternalFunction(instance, label, localState));
				}
				return result;
			}
		}

		public Flowable TestFloatRed(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15119).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5162)
					.apply((Compound)Compound.nil,(Flowable)null,globals)
					.cross(Compound.consFunc,(Flowable)Compound.nil))
				,null,globals);
		}

		public Flowable BindFloatRed(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15119 , (Flowable)exp));
			return cframe;
		}

		public Flowable MatchIntForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934)) != null)
				return MatchIntArguments(((Compound)exp).cdr,cframe,env,globals);
			else 
				return KStream.theEmptyStream;
		}

		public Flowable MatchIntArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			
			if (exp != Compound.nil)
			{
				Flowable matchResult = FilterIntRed(BindIntRed(exp.car, cframe, env, globals), env, globals);
				com_ms_awt_ColorX_ColorX instance = this;
				int label = 4;
				object[] localState= new object[]{exp.cdr,env,globals};
				return matchResult.flatmap(new GenericInternalFunction(instance, label, localState));
			}
			else 
				return KStream.theEmptyStream;
			
		}

		public Flowable MatchIntGreen(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				Flowable matchResult = FilterIntGreen(BindIntGreen(exp.car, cframe, env, globals), env, globals);
				com_ms_awt_ColorX_ColorX instance = this;
				int label = 3;
				object[] localState= new object[]{exp.cdr,env,globals};
				return matchResult.flatmap(new GenericInternalFunction(instance, label, localState));
			}
			else 
				return KStream.theEmptyStream;
			
		}

		public Flowable MatchIntBlue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil && exp.cdr == Compound.nil)) 
				return FilterIntBlue(BindIntBlue(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
			
		}

		public Flowable FilterIntBlue(Flowable matchResult, Environment env, Globals globals) {
			if (matchResult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = TestIntBlue(env.adjoin((Frame)matchResult), globals);
				if(result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream()) 
					if (result != Globals.FALSE)
						result = matchResult;
					else
						result = KStream.theEmptyStream;
				
				else {
					Flowable tmpfilter = result;
					com_ms_awt_ColorX_ColorX instance = this;
					int label = 2;
					object[] localState = new object[]{matchResult};
					result = tmpfilter.flatmap(new GenericInternalFunction(instance, label, localState));
				}
				return result;
			}
		}

		public Flowable TestIntBlue(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5150).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5140)
					.apply((Compound)Compound.nil,(Flowable)null,globals)
					.cross(Compound.consFunc,(Flowable)Compound.nil))
				,null,globals);
		}

		public Flowable BindIntBlue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5150 , (Flowable)exp));
			return cframe;
		}

		public Flowable FilterIntGreen(Flowable matchResult, Environment env, Globals globals) {
			if (matchResult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = TestIntGreen(env.adjoin((Frame)matchResult), globals);
				if(result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream()) 
					if (result != Globals.FALSE)
						result = matchResult;
					else
						result = KStream.theEmptyStream;
				
				else {
					Flowable tmpfilter = result;
					com_ms_awt_ColorX_ColorX instance = this;
					int label = 1;
					object[] localState = new object[]{matchResult};
					result = tmpfilter.flatmap(new GenericInternalFunction(instance, label, localState));
				}
				return result;
			}
		}

		public Flowable TestIntGreen(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5120).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5140)
					.apply((Compound)Compound.nil,(Flowable)null,globals)
					.cross(Compound.consFunc,(Flowable)Compound.nil))
				,null,globals);
		}

		public Flowable BindIntGreen(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5120 , (Flowable)exp));
			return cframe;
		}

		public Flowable FilterIntRed(Flowable matchResult, Environment env, Globals globals) {
			if (matchResult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable result = null;
				result = TestIntRed(env.adjoin((Frame)matchResult), globals);
				if(result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream()) 
					if (result != Globals.FALSE)
						result = matchResult;
					else
						result = KStream.theEmptyStream;
				
				else {
					Flowable tmpfilter = result;
					com_ms_awt_ColorX_ColorX instance = this;
					int label = 0;
					object[] localState = new object[]{matchResult};
					result = tmpfilter.flatmap(new GenericInternalFunction(instance, label, localState));
				}
				return result;
			}
		}

		public Flowable TestIntRed(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15119).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5140)
					.apply((Compound)Compound.nil,(Flowable)null,globals)
					.cross(Compound.consFunc,(Flowable)Compound.nil))
				,null,globals);
		}

		public Flowable BindIntRed(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15119 , (Flowable)exp));
			return cframe;
		}

		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 0:
				{
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
				}
				break;
				case 1:
				{
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
				}
				break;
				case 2:
				{
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
				}
				break;
				case 3:
				{
					result =  MatchIntBlue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				}
				break;
				case 4:
				{
					result =  MatchIntGreen((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				}
				break;
				case 5:
				{
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
				}
				break;
				case 6:
				{
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
				}
				break;
				case 7:
				{
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else 
						return KStream.theEmptyStream;
				}
				break;
				case 8:
				{
					result =  MatchFloatBlue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				}
				break;
				case 9:
				{
					result =  MatchFloatGreen((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				}
				break;
			}
			return result;
		}

		public override Flowable ifmethod(int label,Environment env,Globals globals) {
			Flowable result = null;
			switch (label) {
				case 5:
				{
					result =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4986).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14975).apply(
								((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m1988).cross(Compound.consFunc,(Flowable)Compound.nil),
							(Flowable)null,globals).cross(Compound.consFunc,
								((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z15157).cross(Compound.consFunc,(Flowable)Compound.nil)),
						(Flowable)null,globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4988).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc,(Flowable)Compound.nil),
								(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),
							(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),
						(Flowable)null,globals);
				}
				break;
				case 6:
				{
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4946);
				}
				break;
				case 3:
				{
					result =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4986).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14975).apply(
										((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z12121).cross(Compound.consFunc,(Flowable)Compound.nil),
									(Flowable)null,globals).cross(Compound.consFunc,
										((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z12203).cross(Compound.consFunc,(Flowable)Compound.nil)),
								(Flowable)null,globals).cross(Compound.consFunc,
									((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m5128).cross(Compound.consFunc,(Flowable)Compound.nil)),
							(Flowable)null,globals).cross(Compound.consFunc,
								((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z15157).cross(Compound.consFunc,(Flowable)Compound.nil)),
						(Flowable)null,globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4988).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5178).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15179).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5180).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15119).cross(Compound.consFunc,(Flowable)Compound.nil),
										(Flowable)null,globals).cross(Compound.consFunc,
											((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z15181).cross(Compound.consFunc,(Flowable)Compound.nil)),
									(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),
								(Flowable)null,globals).cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5178).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15179).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5180).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5120).cross(Compound.consFunc,(Flowable)Compound.nil),
										(Flowable)null,globals).cross(Compound.consFunc,
											((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z15181).cross(Compound.consFunc,(Flowable)Compound.nil)),
									(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),
								(Flowable)null,globals).cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5178).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15179).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5180).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5150).cross(Compound.consFunc,(Flowable)Compound.nil),
										(Flowable)null,globals).cross(Compound.consFunc,
											((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z15181).cross(Compound.consFunc,(Flowable)Compound.nil)),
									(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),
								(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil))),
							(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),
						(Flowable)null,globals);
				}
				break;
				case 4:
				{
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4946);
				}
				break;
				case 1:
				{
					result =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4986).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14975).apply(
								((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m1988).cross(Compound.consFunc,(Flowable)Compound.nil),
							(Flowable)null,globals).cross(Compound.consFunc,
								((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z15157).cross(Compound.consFunc,(Flowable)Compound.nil)),
						(Flowable)null,globals).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4988).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15119).cross(Compound.consFunc,(Flowable)Compound.nil),
								(Flowable)null,globals).cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5120).cross(Compound.consFunc,(Flowable)Compound.nil),
								(Flowable)null,globals).cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5150).cross(Compound.consFunc,(Flowable)Compound.nil),
								(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil))),
							(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),
						(Flowable)null,globals);
				}
				break;
				case 2:
				{
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4946);
				}
				break;
			}
			return result;
		}
	}
}
