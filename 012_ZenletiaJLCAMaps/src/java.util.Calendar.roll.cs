/*
 * Rewrites one argument expression by trying four shape patterns and then a catch-all, in a fixed
 * order, and returns a value taken from the bindings of the first pattern that matches. apply
 * binds the incoming arguments under m55802 with MUtils.mmpat. Rewrite reads the head of that
 * binding and passes it to each MatchCase method, which either builds a Frame of bindings or
 * returns KStream.theEmptyStream on a miss. Cases 1 and 2 also test their bound values by applying
 * z156453. Cases 3 and 4 accept the same shapes without those tests, so they catch what the
 * earlier cases reject. Multi-step matches are chained through stream flatmap with
 * GenericInternalFunction, whose integer label routes back into call to resume the right step.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps {
    using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx;
    


    public class java_util_Calendar_roll : ClosureAtom {

        /// <summary>
        /// The given environment is handed to ClosureAtom and is the env that apply later passes to
        /// MUtils.mmpat.
        /// </summary>
        public java_util_Calendar_roll(Environment env) : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {    
			// Rewrite does not take args directly; it finds them again through the m55802 binding
			// in the environment returned here.
			Environment env1 = MUtils.mmpat(Symbols.m55802,args,env);
			return Rewrite(env1,globals);
		}
	    
	    public Flowable Rewrite(Environment env, Globals globals) {
			// Only the head of the m55802 binding is matched, and the same empty starting frame is
			// used for every case.
			Sexp exp0 = env.lookupVariable(Symbols.m55802).getHead();
			Flowable result0= null;
			Frame cframe0 = PairFrame.nil;
			
			// Order matters: cases 3 and 4 have the same shapes as cases 1 and 2 minus the tests,
			// so moving them earlier would stop cases 1 and 2 from ever being chosen. Only the
			// first frame of a successful match stream is adjoined.
			if( (result0=MatchCase1(exp0,cframe0,env, globals)) != KStream.theEmptyStream) {
				env= env.adjoin((Frame)result0.getHead()); 
				// m56060 is not bound by any frame built in this class, so its value comes from
				// the environment being extended.
				return env.lookupVariable(Symbols.m56060);
			}
			if( (result0=MatchCase2(exp0,cframe0,env, globals)) != KStream.theEmptyStream) {
				env= env.adjoin((Frame)result0.getHead()); 
				// z155859 is also not bound by these frames; it is looked up and called with an
				// empty argument list.
				return env.lookupVariable(Symbols.z155859).apply( Compound.nil, null,globals);
			}
			if( (result0=MatchCase3(exp0,cframe0,env, globals)) != KStream.theEmptyStream) {
				env= env.adjoin((Frame)result0.getHead()); 
				return env.lookupVariable(Symbols.m56060);
			}
			if( (result0=MatchCase4(exp0,cframe0,env, globals)) != KStream.theEmptyStream) {
				env= env.adjoin((Frame)result0.getHead()); 
				return env.lookupVariable(Symbols.z155859).apply( Compound.nil, null,globals);
			}
			// MatchDefault hands back the frame it is given, so it puts no condition on the shape
			// of exp; on a non-empty result the rewrite is Compound.nil.
			if( (result0=MatchDefault(exp0,PairFrame.nil,env, globals)) != KStream.theEmptyStream) {
				env= env.adjoin((Frame)result0.getHead()); 
				return Compound.nil;
			}
			return Globals.FALSE;
	    }
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	    
		/// <summary>
		/// Same functor as case 2, but the two arguments are bound with no test on their values.
		/// </summary>
		public Flowable MatchCase4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m55836)) != null) 
				return BindCase4Arguments(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments are required; one or three arguments give the empty stream. The
		/// first is bound to m56056 and the second to z156057.
		/// </summary>
		public Flowable BindCase4Arguments(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe= cframe.addBinding(new Binding(Symbols.m56056,(Flowable)exp.car));
				exp= exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z156057,(Flowable)exp.car));
				exp= exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	    
		public Flowable MatchCase3(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z155823)) != null) 
				return MatchCase3Args(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must match the nested target shape. Every frame that the target match
		/// yields is then carried by flatmap label 7 into BindCase3Arguments together with the
		/// remaining arguments.
		/// </summary>
		public Flowable MatchCase3Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matchresult=MatchCase3Target(exp.car,cframe,env, globals);	
				return matchresult.flatmap(new GenericInternalFunction(this,7,exp.cdr,env,globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called through call label 7 with the frame that already holds the target bindings.
		/// Exactly two arguments must remain, so the full expression has three arguments in all.
		/// </summary>
		public Flowable BindCase3Arguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe= cframe.addBinding(new Binding(Symbols.m56056,(Flowable)exp.car));
				exp= exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z156057,(Flowable)exp.car));
				exp= exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
	    
		/// <summary>
		/// A target is a z155819 form whose two arguments are bound to z155815 and m55816 by
		/// BindCase3Target.
		/// </summary>
		public Flowable MatchCase3Target(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z155819)) != null) 
				return BindCase3Target(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindCase3Target(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe= cframe.addBinding(new Binding(Symbols.z155815,(Flowable)exp.car));
				exp= exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.m55816,(Flowable)exp.car));
				exp= exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	    
		public Flowable MatchCase2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m55836)) != null) 
				return MatchCase2Field(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m56056 and keeps the frame only if the test passes.
		/// Surviving frames go through label 6 to MatchCase2Amount with the rest of the list.
		/// </summary>
		public Flowable MatchCase2Field(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matchresult=CheckCase2Field(BindCase2Field(exp.car,cframe,env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchCase2Amount(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument may remain. For example, with arguments (f n) n is bound, but
			// with (f n x) the check fails because cdr is not nil.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) ){
				Flowable result=CheckCase2Amount(BindCase2Amount(exp.car,cframe,env, globals),env,globals);
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns a test result into a match result. An empty test gives an empty match, and a
		/// single value gives the saved frame unless it is Globals.FALSE. For a stream of several
		/// values, label 5 in call maps each non-FALSE value back to the frame.
		/// </summary>
		public Flowable CheckCase2Amount(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else{
				Flowable rhsresult=null;
				// The test runs in the environment extended by the candidate frame, so z156057
				// resolves to the value just bound.
				rhsresult= TestCase2Amount(env.adjoin((Frame)matchresult),globals);
				if (rhsresult==KStream.theEmptyStream)
						rhsresult= KStream.theEmptyStream;		       
				else if (rhsresult.isSingletonStream()) {
						if(rhsresult != Globals.FALSE )
							rhsresult= matchresult;
						else
							rhsresult= KStream.theEmptyStream;
				}
				else	 rhsresult = rhsresult.flatmap(new GenericInternalFunction(this,5,matchresult));
			return rhsresult;
           }
		}
		
		public Flowable TestCase2Amount(Environment env, Globals globals) {
			// Builds the two-element argument list of the z156057 value and the result of calling
			// z156809 with no arguments by consing with cross, then applies z156453 to it.
			return env.lookupVariable(Symbols.z156453).apply(env.lookupVariable(Symbols.z156057).cross(Compound.consFunc, env.lookupVariable(Symbols.z156809).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),null,globals);
		}
	    
		public Flowable BindCase2Amount(Sexp exp,Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(Symbols.z156057,(Flowable) exp));
			return cframe;
		}
	    
		/// <summary>
		/// Same filtering as CheckCase2Amount, but a multi-valued test result is routed through
		/// label 4.
		/// </summary>
		public Flowable CheckCase2Field(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else{
				Flowable rhsresult=null;
				
				rhsresult= TestCase2Field(env.adjoin((Frame)matchresult),globals);
				if (rhsresult==KStream.theEmptyStream)
						rhsresult= KStream.theEmptyStream;		       
				else if (rhsresult.isSingletonStream()) {
						if(rhsresult != Globals.FALSE )
							rhsresult= matchresult;
						else
							rhsresult= KStream.theEmptyStream;
				}
				else	 rhsresult = rhsresult.flatmap(new GenericInternalFunction(this,4,matchresult));
				return rhsresult;
           }
		}
		
		public Flowable TestCase2Field(Environment env, Globals globals) {
			// Same test as TestCase2Amount, applied to the field value bound to m56056.
			return env.lookupVariable(Symbols.z156453).apply(env.lookupVariable(Symbols.m56056).cross(Compound.consFunc, env.lookupVariable(Symbols.z156809).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),null,globals);
		}
	    
		public Flowable BindCase2Field(Sexp exp,Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(Symbols.m56056,(Flowable) exp));
			return cframe;
		}
	    
		
		public Flowable MatchCase1(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z155823)) != null) 
				return MatchCase1Args(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
	    
		/// <summary>
		/// Case 1 follows the case 3 shape, but the two trailing arguments are bound separately and
		/// each is tested. Target frames continue at label 3, which calls MatchCase1Field.
		/// </summary>
		public Flowable MatchCase1Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matchresult=MatchCase1Target(exp.car,cframe,env, globals);	
				return matchresult.flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
			}
			else
				return KStream.theEmptyStream;
		}
	    
		/// <summary>
		/// Called through label 3 with a frame holding the target bindings. After the field passes
		/// its test, label 2 passes the rest to MatchCase1Amount.
		/// </summary>
		public Flowable MatchCase1Field(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable matchresult=CheckCase1Field(BindCase1Field(exp.car,cframe,env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchCase1Amount(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one argument after the field, so a case 1 expression has three
			// arguments: target, field, amount.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) ){
				Flowable result=CheckCase1Amount(BindCase1Amount(exp.car,cframe,env, globals),env,globals);
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 1 handles a test that returns several values. Each non-FALSE value yields the
		/// frame again, so one frame can appear more than once.
		/// </summary>
		public Flowable CheckCase1Amount(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else{
				Flowable rhsresult=null;
				rhsresult= TestCase1Amount(env.adjoin((Frame)matchresult),globals);
				if (rhsresult==KStream.theEmptyStream)
						rhsresult= KStream.theEmptyStream;		       
				else if (rhsresult.isSingletonStream()) {
						if(rhsresult != Globals.FALSE )
							rhsresult= matchresult;
						else
							rhsresult= KStream.theEmptyStream;
				}
				else	 rhsresult = rhsresult.flatmap(new GenericInternalFunction(this,1,matchresult));
			return rhsresult;
           }
		}
		
		public Flowable TestCase1Amount(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.z156453).apply(env.lookupVariable(Symbols.z156057).cross(Compound.consFunc, env.lookupVariable(Symbols.z156809).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),null,globals);
		}
	    
		public Flowable BindCase1Amount(Sexp exp,Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(Symbols.z156057,(Flowable) exp));
			return cframe;
		}
	    
		/// <summary>
		/// Label 0 handles a multi-valued field test.
		/// </summary>
		public Flowable CheckCase1Field(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else{
				Flowable rhsresult=null;
				
				rhsresult= TestCase1Field(env.adjoin((Frame)matchresult),globals);
				if (rhsresult==KStream.theEmptyStream)
						rhsresult= KStream.theEmptyStream;		       
				else if (rhsresult.isSingletonStream()) {
						if(rhsresult != Globals.FALSE )
							rhsresult= matchresult;
						else
							rhsresult= KStream.theEmptyStream;
				}
				else	 rhsresult = rhsresult.flatmap(new GenericInternalFunction(this,0,matchresult));
				return rhsresult;
           }
		}
		
		public Flowable TestCase1Field(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.z156453).apply(env.lookupVariable(Symbols.m56056).cross(Compound.consFunc, env.lookupVariable(Symbols.z156809).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),null,globals);
		}
	    
		public Flowable BindCase1Field(Sexp exp,Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(Symbols.m56056,(Flowable) exp));
			return cframe;
		}
	    
		public Flowable MatchCase1Target(Sexp exp, Frame cframe, Environment env, Globals globals) {
			
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z155819)) != null) 
				return BindCase1Target(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Two arguments exactly. For (z155819 a b), a is bound to z155815 and b to m55816.
		/// </summary>
		public Flowable BindCase1Target(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe= cframe.addBinding(new Binding(Symbols.z155815,(Flowable)exp.car));
				exp= exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.m55816,(Flowable)exp.car));
				exp= exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;		}

		/// <summary>
		/// Resumes a match step for a GenericInternalFunction created above. For filter labels 0,
		/// 1, 4 and 5, state[0] is the saved frame and arg is one test value. For step labels 2, 3,
		/// 6 and 7, state holds the remaining argument list, the environment and globals, and arg
		/// is the frame produced so far.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
		Flowable matchresult=null;
		switch(label) { case 0: if(arg != Globals.FALSE ) matchresult= (Flowable) state[0]; else return KStream.theEmptyStream; break; case 1: if(arg != Globals.FALSE ) matchresult= (Flowable) state[0]; else return KStream.theEmptyStream; break; case 2: matchresult=MatchCase1Amount((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);  break; case 3: matchresult=MatchCase1Field((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);  break; case 4: if(arg != Globals.FALSE ) matchresult= (Flowable) state[0]; else return KStream.theEmptyStream; break; case 5: if(arg != Globals.FALSE ) matchresult= (Flowable) state[0]; else return KStream.theEmptyStream; break; case 6: matchresult=MatchCase2Amount((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);  break; case 7: matchresult=BindCase3Arguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);  break; }return matchresult; }
	}
} //namespace
