/*
 * Selects a result for a call by testing its argument list against three patterns in a fixed
 * order. apply gets a call environment from MUtils.mmpat, and Evaluate reads the head of z146341
 * from that environment. Each Match method returns either a Frame of new bindings or
 * KStream.theEmptyStream. A winning frame is adjoined to the environment before any variable is
 * read. The call pattern finishes through flatmap, which comes back into this class via call with
 * label 0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class java_text_DateFormat_setNumberFormat : ClosureAtom
	{
		public java_text_DateFormat_setNumberFormat(Environment env): base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment callEnv = MUtils.mmpat(xxxx.xxxx.z146341,args,env);
			return Evaluate(callEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp params_vector = env.lookupVariable(xxxx.xxxx.z146341).getHead();
			
			Flowable branchResult;
			Frame cframe = PairFrame.nil;
			
			// The call pattern is tried before the apply pattern, so input that could match both
			// takes this branch.
			if(( branchResult=MatchCallFunctor(params_vector,cframe,env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)branchResult.getHead());
				// The result is whatever z146345 names in the extended environment; nothing is
				// computed here.
				return  env.lookupVariable(xxxx.xxxx.z146345);
			}
			else if(( branchResult=MatchApplyFunctor(params_vector,cframe,env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)branchResult.getHead());
				// The value bound to z146371 is invoked with an empty argument list and a null
				// expression, and its result is returned as is.
				return (env.lookupVariable(xxxx.xxxx.z146371)).apply(Compound.nil,null, globals);
			}
			else if(( branchResult=MatchAny(params_vector,PairFrame.nil,env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)branchResult.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchApplyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.xxxx.m46370))!= null) return MatchApplyArgument((((Compound)exp).cdr), cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable MatchApplyArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element must remain: nil fails, and so does a list of two or more.
			if(exp!=Compound.nil && exp.cdr == Compound.nil) 
			
			{
				cframe = cframe.addBinding(new Binding(xxxx.xxxx.z146555,(Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// After the z146367 check, the first remaining element must pass the m46364 check with
			// a two-element tail, and exactly one element must follow it.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.xxxx.z146367))!= null) return MatchCallArguments((((Compound)exp).cdr), cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable branchResult= MatchTargetFunctor(exp.car,cframe, env, globals);
				// Each frame from the pair match is sent to call with label 0, which matches the
				// rest list exp.cdr; the order of the state array must match the casts in call.
				return branchResult.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchCallArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr == Compound.nil) 
			
			{
				cframe = cframe.addBinding(new Binding(xxxx.xxxx.z146555,(Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchTargetFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.xxxx.m46364))!= null) return MatchTargetPair((((Compound)exp).cdr), cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable MatchTargetPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A tail of exactly two elements, e.g. (a b), binds m46360 to a and z146361 to b; any
			// other length fails.
			if(exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(xxxx.xxxx.m46360,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.xxxx.z146361,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Object branchResult=null;
			switch (label)
			{
				// Only label 0 is handled; any other label makes call return null.
				case 0: branchResult=MatchCallArgument(((Compound)state[0]),(Frame)arg,(Environment)state[1], (Globals)state[2]);break;
			}
			return (Flowable)   branchResult;
		}
	}
}
