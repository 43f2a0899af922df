/*
 * Matches a call's arguments against one pattern, then tries three guarded rules and a default, in
 * order, on the bound subject, and returns a value from the first rule whose result stream is not
 * empty. Each rule checks the subject's functor and arity, gathers bindings into a frame, and then
 * runs a guard that calls functions looked up in the environment. Partial matches are carried on
 * through flatmap with GenericInternalFunction objects, which call back into call with a numeric
 * label and a saved state array. The labels and state layouts set in the Args methods and the
 * filters must stay in step with the switch in call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx;

namespace Zenletia.JLCA.Maps {
	public class com_ms_com_Variant_changeType : ClosureAtom {
		public  com_ms_com_Variant_changeType (Environment env) : base (env) { }

		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment matchEnv;
			// mmpat matches the argument list against the pattern named by m18968 and yields an
			// environment in which that symbol is bound; matchRules reads the subject back from
			// it.
			matchEnv=( Environment ) MUtils.mmpat (Symbols.m18968, args, env);
			return (matchRules (matchEnv,globals));
		}
		/// <summary>
		/// The bound value is a stream, so only its head is matched. Every rule starts from the
		/// empty PairFrame, and only the first frame of a successful rule is adjoined before the
		/// result is read.
		/// </summary>
		public Flowable matchRules (Environment env,  Globals globals) {Sexp subject=env.lookupVariable ( Symbols.m18968 ).getHead ();
			Flowable matchresult=null;
			Frame filterContext;
			filterContext=PairFrame.nil;
			// Order matters here: the first and second rules accept the same shape and differ only
			// in their guard, so the first rule wins whenever both guards pass.
			if ((matchresult=(matchFirstRule (subject,filterContext,env,globals)))!=KStream.theEmptyStream) {
				env=( Environment ) env.adjoin ((Frame)matchresult.getHead ());
				return  env.lookupVariable ( Symbols.m18972 );
			}
			 else if ((matchresult=(matchSecondRule (subject,filterContext,env,globals)))!=KStream.theEmptyStream) {
				env=( Environment ) env.adjoin ((Frame)matchresult.getHead ());
				return ( env.lookupVariable ( Symbols.m18972 )) ;
			}
			 else if ((matchresult=(matchThirdRule (subject,filterContext,env,globals)))!=KStream.theEmptyStream) {
				env=( Environment ) env.adjoin ((Frame)matchresult.getHead ());
				// The third rule does not return a bound value; it returns the result of calling
				// the function bound to m19034 with no arguments.
				return ( env.lookupVariable ( Symbols.m19034 ).apply ((Compound)Compound.nil, null, globals)) ;
			}
			 else if ((matchresult=(matchDefaultRule (subject,(Frame)PairFrame.nil,env,globals)))!=KStream.theEmptyStream) {
				env=( Environment ) env.adjoin ((Frame)matchresult.getHead ());
				return  Compound.nil;
			}
			 else return  Globals.FALSE;}
		public Flowable matchDefaultRule (Sexp expr, Frame cframe, Environment env,  Globals globals) {
			return (cframe);
		}
		public Flowable matchThirdRule (Sexp exp, Frame cframe, Environment env,  Globals globals) {
			// A null result from wfeFunctorCheckExpression means the subject lacks the functor
			// z119033; otherwise its argument list (cdr) is matched.
			if ((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,Symbols.z119033)))!=null) return (matchThirdRuleArgs ((( Compound ) exp).cdr,cframe,env,globals));
			return (KStream.theEmptyStream);}
		public Flowable matchThirdRuleArgs (Compound exp, Frame cframe, Environment env,  Globals globals) {
			// The third rule takes exactly one argument. For args (x) the frame gains z119007 = x,
			// while () or (x y) give the empty stream.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) return (filterThirdRule (bindThirdRuleArg (exp.car,cframe,env,globals),env,globals));
			return (KStream.theEmptyStream);}
		/// <summary>
		/// The test runs in the environment extended by the candidate frame. An empty result
		/// rejects the frame. A single value keeps it unless that value is FALSE. A stream of
		/// several values is flatmapped through call label 4, which emits the frame once for each
		/// non-FALSE value.
		/// </summary>
		public Flowable filterThirdRule (Flowable matchresult, Environment env,  Globals globals) {
			if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable result=null;
				result=(testThirdRule (( Environment ) env.adjoin ((Frame)matchresult),globals));
				if (result==KStream.theEmptyStream) result=KStream.theEmptyStream;
				else if (result.isSingletonStream ()) if (result!=Globals.FALSE) result=matchresult;
				else result=KStream.theEmptyStream;
				else result=result.flatmap ((InternalFunction)new GenericInternalFunction (this,4,new object[] {matchresult}));
				return result;
			}
		}
		public Flowable testThirdRule (Environment env,  Globals globals) {
			// Calls the function bound to m19008 with a two-element list. The list holds the value
			// of z119007 and the result of calling m19020 with no arguments, built with cross and
			// consFunc.
			return(env.lookupVariable ( Symbols.m19008 ).apply (env.lookupVariable ( Symbols.z119007 ).cross (Compound.consFunc,env.lookupVariable ( Symbols.m19020 ).apply ((Compound)Compound.nil,null,globals).cross (Compound.consFunc,(Flowable)Compound.nil)), null, globals));
		}
		public Flowable bindThirdRuleArg (Sexp exp, Frame cframe, Environment env,  Globals globals) {
			// addBinding returns the extended frame, and that frame is returned as this step's
			// match result.
			cframe=cframe.addBinding (new Binding (Symbols.z119007,(Flowable)exp));
			return(cframe);
		}
		public Flowable matchSecondRule (Sexp exp, Frame cframe, Environment env,  Globals globals) {
			if ((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,Symbols.m19016)))!=null) return (matchSecondRuleArgs ((( Compound ) exp).cdr,cframe,env,globals));
			return (KStream.theEmptyStream);}
		public Flowable matchSecondRuleArgs (Compound exp, Frame cframe, Environment env,  Globals globals) {
			// Matches the first argument against the head pattern, then carries each resulting
			// frame on to the remaining arguments through call label 3. The state array holds the
			// rest of the list, env and globals, in the order call reads them.
			if (exp!=Compound.nil) {
				Flowable matchresult=matchSecondRuleHead (exp.car,cframe,env,globals);
				com_ms_com_Variant_changeType context=this;
				int label=3;
				Object[] state=new Object[3];
				state[0]=exp.cdr;
				state[1]=env;
				state[2]=globals;
				return matchresult.flatmap (new GenericInternalFunction (context, label, state));
			}
			return (KStream.theEmptyStream);}
		public Flowable matchSecondRuleTail (Compound exp, Frame cframe, Environment env,  Globals globals) {
			// After the head, exactly one argument must remain, and it is bound to z119007 before
			// the guard runs. For (h t) with h = (f a b), the frame holds m19002 = a, z119003 = b
			// and z119007 = t.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) return (filterSecondRule (bindSecondRuleTail (exp.car,cframe,env,globals),env,globals));
			return (KStream.theEmptyStream);}
		/// <summary>
		/// Same filtering as filterThirdRule, but several guard values go through call label 2.
		/// </summary>
		public Flowable filterSecondRule (Flowable matchresult, Environment env,  Globals globals) {
			if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable result=null;
				result=(testSecondRule (( Environment ) env.adjoin ((Frame)matchresult),globals));
				if (result==KStream.theEmptyStream) result=KStream.theEmptyStream;
				else if (result.isSingletonStream ()) if (result!=Globals.FALSE) result=matchresult;
				else result=KStream.theEmptyStream;
				else result=result.flatmap ((InternalFunction)new GenericInternalFunction (this,2,new object[] {matchresult}));
				return result;
			}
		}
		public Flowable testSecondRule (Environment env,  Globals globals) {
			// Same guard as testThirdRule. It differs from testFirstRule only in calling m19020 in
			// place of z119009.
			return(env.lookupVariable ( Symbols.m19008 ).apply (env.lookupVariable ( Symbols.z119007 ).cross (Compound.consFunc,env.lookupVariable ( Symbols.m19020 ).apply ((Compound)Compound.nil,null,globals).cross (Compound.consFunc,(Flowable)Compound.nil)), null, globals));
		}
		public Flowable bindSecondRuleTail (Sexp exp, Frame cframe, Environment env,  Globals globals) {
			cframe=cframe.addBinding (new Binding (Symbols.z119007,(Flowable)exp));
			return(cframe);
		}
		public Flowable matchSecondRuleHead (Sexp exp, Frame cframe, Environment env,  Globals globals) {
			if ((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,Symbols.m19006)))!=null) return (bindSecondRuleHeadArgs ((( Compound ) exp).cdr,cframe,env,globals));
			return (KStream.theEmptyStream);}
		public Flowable bindSecondRuleHeadArgs (Compound exp, Frame cframe, Environment env,  Globals globals) {
			// The head must have exactly two arguments, bound in order to m19002 and z119003. A
			// head with one or three arguments yields the empty stream.
			if (exp.Length ()==2) {
				cframe=cframe.addBinding (new Binding (Symbols.m19002,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding (new Binding (Symbols.z119003,(Flowable)exp.car));
				exp=exp.cdr;
				return(cframe);
			}
			return (KStream.theEmptyStream);}
		/// <summary>
		/// Uses the same structure as the second rule (functor m19016, first argument with functor
		/// m19006, one more argument), carried on through call label 1 and filtered with label 0.
		/// </summary>
		public Flowable matchFirstRule (Sexp exp, Frame cframe, Environment env,  Globals globals) {
			if ((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,Symbols.m19016)))!=null) return (matchFirstRuleArgs ((( Compound ) exp).cdr,cframe,env,globals));
			return (KStream.theEmptyStream);}
		public Flowable matchFirstRuleArgs (Compound exp, Frame cframe, Environment env,  Globals globals) {
			if (exp!=Compound.nil) {
				Flowable matchresult=matchFirstRuleHead (exp.car,cframe,env,globals);
				com_ms_com_Variant_changeType context=this;
				int label=1;
				Object[] state=new Object[3];
				state[0]=exp.cdr;
				state[1]=env;
				state[2]=globals;
				return matchresult.flatmap (new GenericInternalFunction (context, label, state));
			}
			return (KStream.theEmptyStream);}
		public Flowable matchFirstRuleTail (Compound exp, Frame cframe, Environment env,  Globals globals) {
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) return (filterFirstRule (bindFirstRuleTail (exp.car,cframe,env,globals),env,globals));
			return (KStream.theEmptyStream);}
		public Flowable filterFirstRule (Flowable matchresult, Environment env,  Globals globals) {
			if (matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable result=null;
				result=(testFirstRule (( Environment ) env.adjoin ((Frame)matchresult),globals));
				if (result==KStream.theEmptyStream) result=KStream.theEmptyStream;
				else if (result.isSingletonStream ()) if (result!=Globals.FALSE) result=matchresult;
				else result=KStream.theEmptyStream;
				else result=result.flatmap ((InternalFunction)new GenericInternalFunction (this,0,new object[] {matchresult}));
				return result;
			}
		}
		public Flowable testFirstRule (Environment env,  Globals globals) {
			// The first rule's guard passes the result of z119009, not m19020, as the second list
			// element.
			return(env.lookupVariable ( Symbols.m19008 ).apply (env.lookupVariable ( Symbols.z119007 ).cross (Compound.consFunc,env.lookupVariable ( Symbols.z119009 ).apply ((Compound)Compound.nil,null,globals).cross (Compound.consFunc,(Flowable)Compound.nil)), null, globals));
		}
		public Flowable bindFirstRuleTail (Sexp exp, Frame cframe, Environment env,  Globals globals) {
			cframe=cframe.addBinding (new Binding (Symbols.z119007,(Flowable)exp));
			return(cframe);
		}
		public Flowable matchFirstRuleHead (Sexp exp, Frame cframe, Environment env,  Globals globals) {
			if ((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,Symbols.m19006)))!=null) return (bindFirstRuleHeadArgs ((( Compound ) exp).cdr,cframe,env,globals));
			return (KStream.theEmptyStream);}
		public Flowable bindFirstRuleHeadArgs (Compound exp, Frame cframe, Environment env,  Globals globals) {
			if (exp.Length ()==2) {
				cframe=cframe.addBinding (new Binding (Symbols.m19002,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding (new Binding (Symbols.z119003,(Flowable)exp.car));
				exp=exp.cdr;
				return(cframe);
			}
			return (KStream.theEmptyStream);}
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Labels 1 and 3 receive each head frame
		/// as arg and match the saved tail. Labels 0, 2 and 4 receive each guard value and return
		/// the saved frame in state[0], or the empty stream when the value is FALSE, which drops
		/// that frame.
		/// </summary>
		public override Flowable call (int label, Object[] state, Sexp arg) {
			Flowable result=null;
			switch(label) {
				case 0:if (arg!=Globals.FALSE) result=(Flowable)state[0]; else return KStream.theEmptyStream;
					break;
				case 1:result=matchFirstRuleTail ((Compound)state[0],( Frame ) arg,( Environment ) state[1],( Globals ) state[2]);
					break;
				case 2:if (arg!=Globals.FALSE) result=(Flowable)state[0]; else return KStream.theEmptyStream;
					break;
				case 3:result=matchSecondRuleTail ((Compound)state[0],( Frame ) arg,( Environment ) state[1],( Globals ) state[2]);
					break;
				case 4:if (arg!=Globals.FALSE) result=(Flowable)state[0]; else return KStream.theEmptyStream;
					break;
			}
			return result;
		}
	}
}
