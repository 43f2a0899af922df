/*
 * Implements a closure that binds its call arguments to a pattern variable and then tests the
 * bound expression against three cases in order. The first two cases each need a functor-checked
 * compound with exactly two operands, bind those operands in a fresh frame, and run a guard
 * through functions looked up in the environment. A guard result that is a singleton other than
 * FALSE keeps the frame, and a stream result keeps it once per non-FALSE element through call. The
 * first case that matches decides the result, and the third case is a fallback.
 */
namespace Zenletia.JLCA.Maps
{
	//Dependencies
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx;
	
	public class com_ms_fx_FxGraphicsOVM11_FxGraphicsOVM11:ClosureAtom
	{
		public com_ms_fx_FxGraphicsOVM11_FxGraphicsOVM11(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment etargs=null;
			// The environment produced here holds the whole argument list under one variable,
			// which z185345 then reads back as the expression to match.
			etargs = MUtils.mmpat(xxxx.m79940,args,env);
			return z185345(etargs,globals);
		}
		public Flowable z185345(Environment env,Globals globals)
		{
			Sexp rargs = env.lookupVariable(xxxx.m79940).getHead();
			Flowable m = null;
			Frame cframe = PairFrame.nil;
			// The order of the cases matters: a matching first case hides the second, even though
			// both build the same result from the same bindings and differ only in the constant
			// passed to their guards.
			if((m = z185351(rargs,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)m.getHead());
				return env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc,Compound.nil),null,globals);
			}
			else if((m = z185357(rargs,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)m.getHead());
				return env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc,Compound.nil),null,globals);
			}
			else if((m = m85358(rargs,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)m.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
	 }
		public Flowable m85358(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		//case 2
		public Flowable z185357(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The functor check returns null when the expression fails; otherwise its cdr holds
			// the operands.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z179973))!=null)
			return m85356(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		//rest of left part
		public Flowable m85356(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// An empty operand list fails the case before any binding is made.
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m79970,exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			// Exactly one operand may remain after the first. For example, two operands pass,
			// while one or three return the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return z185355(z185353(exp.car,cframe,env,globals),env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z185355(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult== KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rexp=null;
				// The guard runs in the environment extended with the match frame, so it can read
				// both bound operands.
				rexp = m85352(env.adjoin((Frame)matchresult),globals);
				if(rexp==KStream.theEmptyStream)
					rexp = KStream.theEmptyStream;
				else if(rexp.isSingletonStream())
					if(rexp != Globals.FALSE)
						rexp = matchresult;
					else rexp = KStream.theEmptyStream;
				else rexp = rexp.flatmap(new GenericInternalFunction(this,1,new object[]{matchresult}
				));;
				return rexp;
		 }
		}
		//rest of result
		public Flowable m85352(Environment env,Globals globals)
		{
			// The guard applies the function bound to z179953 to a two-element list: the second
			// operand, and the result of applying z180015 to a list holding this case's constant.
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc,env.lookupVariable(xxxx.z180015).apply(((Sexp)xxxxx.z18185).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z185353(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// This binding is the value that the guard reads and that z185345 later passes on to
			// build the result.
			cframe = cframe.addBinding(new Binding(xxxx.m80008,exp));
			return cframe;
		} //end case
		public Flowable z185351(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z179973))!=null)
			return m85350(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		//rest of left part
		public Flowable m85350(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m79970,exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return z185349(z185347(exp.car,cframe,env,globals),env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z185349(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult== KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rexp=null;
				rexp = m85346(env.adjoin((Frame)matchresult),globals);
				if(rexp==KStream.theEmptyStream)
					rexp = KStream.theEmptyStream;
				else if(rexp.isSingletonStream())
					if(rexp != Globals.FALSE)
						rexp = matchresult;
					else rexp = KStream.theEmptyStream;
				else rexp = rexp.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}
				));;
				return rexp;
		 }
		}
		//rest of result
		public Flowable m85346(Environment env,Globals globals)
		{
			// Same guard shape as in m85352, but with a different constant.
			return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc,env.lookupVariable(xxxx.z180015).apply(((Sexp)xxxxx.m83622).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z185347(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m80008,exp));
			return cframe;
		} //end case
		/// <summary>
		/// Used by flatmap in the guard steps, with label 0 for the first case and label 1 for the
		/// second; state[0] holds the match frame captured when the guard ran.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
				case 0:
					if(arg != Globals.FALSE)
				result = (Flowable)state[0];
				else return KStream.theEmptyStream;
				break;
				case 1:
					if(arg != Globals.FALSE)
				result = (Flowable)state[0];
				else return KStream.theEmptyStream;
				break;
			} //end switch
			// A label other than 0 or 1 leaves the result null.
			return result;
		}
	}
}
