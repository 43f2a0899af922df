/*
 * Implements a closure that binds its arguments against the m8 pattern. It then picks the first of
 * six ordered rules that the value bound to m8 satisfies, and calls a zero-argument closure looked
 * up in the environment: m12 for rules 1, 3 and 5 (terms headed by z131) and z135 for rules 2, 4
 * and 6 (headed by m34). Each rule is a chain of MatchRule, Args/Head/Tail and Bind methods that
 * return either a Frame of new bindings or KStream.theEmptyStream for no match. Rules 3 to 6 also
 * run a TestRule predicate through their FilterRule. Steps that must continue over a stream go
 * through flatmap with a GenericInternalFunction whose integer label is dispatched back into call.
 */
namespace Zenletia.JLCA.Maps
{
#pragma warning disable RETURN_TYPE_OBJECT
	#pragma warning disable RETURN_TYPE_UNIFICATION
	#pragma warning disable TAIL_VARIABLE_IS_NON_NIL
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	using Zenletia.Kablok.Runtime.matcher;
	
	/// <summary>
	/// Holds no fields of its own: all matching state travels in method arguments, frames and the
	/// state arrays handed to GenericInternalFunction.
	/// </summary>
	public class com_ms_fx_FxMSVM10_localStringToJavaString : ClosureAtom
	{
		public com_ms_fx_FxMSVM10_localStringToJavaString(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment current_env = null;
			
			// The parent for the pattern bindings is the env held by the ClosureAtom base, not the
			// caller's environment.
			current_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return MatchRules(current_env, globals);
		}
		
		/// <summary>
		/// Tries the rules strictly in order and returns on the first result that is not the empty
		/// stream. An input accepted by both rule 3 and rule 5 (same shape, different tests) is
		/// therefore always handled by rule 3, and rule 4 likewise shadows rule 6.
		/// </summary>
		public Flowable MatchRules(Environment env, Globals globals)
		{
			// Only the first value of the m8 binding is matched, and every rule receives this same
			// expression.
			Sexp S1flatGlobalVariable =env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			
			Flowable matchresult = null;
			// Each rule starts from the empty frame, so bindings made by a failed rule never leak
			// into the next one.
			Frame cframe = PairFrame.nil;
			
			if ((matchresult=MatchRule1(S1flatGlobalVariable, cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Only the head of the match result is used: if a filter yielded several frames,
				// the first one wins and its bindings are what the action closure sees.
				env=env.adjoin((Frame)matchresult.getHead());
				// Action for the z131-headed rules: the m12 closure is called with no arguments
				// and its result is returned as is.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null,globals);
			}
			
			if ((matchresult=MatchRule2(S1flatGlobalVariable, cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)matchresult.getHead());
				// The m34-headed rules dispatch to z135 instead of m12.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null,globals);
			}
			
			if ((matchresult=MatchRule3(S1flatGlobalVariable, cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null,globals);
			}
			
			if ((matchresult=MatchRule4(S1flatGlobalVariable, cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null,globals);
			}
			
			if ((matchresult=MatchRule5(S1flatGlobalVariable, cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null,globals);
			}
			
			if ((matchresult=MatchRule6(S1flatGlobalVariable, cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null,globals);
			}
			
			// MatchDefault echoes the frame it is given, so this branch returns Compound.nil
			// unless PairFrame.nil is the empty stream; only then is Globals.FALSE reached.
			if ((matchresult=MatchDefault(S1flatGlobalVariable, PairFrame.nil ,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)matchresult.getHead());
				return Compound.nil;
			}
			
			return Globals.FALSE;
		}
		
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		
		/// <summary>
		/// Accepts m34(x) with exactly one argument, binds x to m76 and keeps the frame only if
		/// TestRule6 succeeds. It has the same shape as rule 4 but a different test, and it is
		/// reached only when rule 4 fails.
		/// </summary>
		public Flowable MatchRule6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
				return MatchRule6Args(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		public Flowable MatchRule6Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requiring exp.cdr to be Compound.nil enforces exactly one argument, so m34(a, b)
			// fails here.
			if (exp!=Compound.nil  && exp.cdr==Compound.nil)
				return FilterRule6 ( BindRule6Value(exp.car,cframe,env,globals) ,env,globals );
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Turns the predicate result into frames. An empty result stays empty, a single non-FALSE
		/// value keeps the frame, and a single FALSE drops it. A stream of several values is
		/// flatmapped under label 6, so each non-FALSE value yields the frame once.
		/// </summary>
		public Flowable FilterRule6(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
						else
			
			{
				Flowable temp_1;
				
				// The test sees the candidate bindings, m76 included, because it is evaluated in
				// env extended with the frame.
				temp_1=TestRule6 ( env.adjoin((Frame)matchresult) ,globals);
				if (temp_1==KStream.theEmptyStream) 
				temp_1=KStream.theEmptyStream;
				else if (temp_1.isSingletonStream()) if(temp_1!=Globals.FALSE) temp_1=matchresult; else temp_1=KStream.theEmptyStream;
				else
				temp_1 = temp_1.flatmap(new GenericInternalFunction(this,6,matchresult));
				return (temp_1);
			}
		}
		
		/// <summary>
		/// Calls z1103 with the list (m76 value, z1391 result), where z1391 is applied to the list
		/// (result of calling z1375 with no arguments, xxxxx.m392). Each list is built with cross
		/// and Compound.consFunc and ends in Compound.nil.
		/// </summary>
		public Flowable TestRule6(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply // P1
								((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(
								Compound.consFunc,  // F1
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(// P2
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)),
								null,globals)
								.cross(Compound.consFunc, Compound.nil) )),null,globals);
		}
		
		/// <summary>
		/// Binds the single remaining argument under m76, which TestRule6 then reads from the
		/// adjoined environment.
		/// </summary>
		public Flowable BindRule6Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return (cframe);
		}
		
		/// <summary>
		/// Accepts z131(m24(a, b), x). The head fields go to m20 and z121 and x goes to m76, and
		/// the frame survives only if TestRule5 succeeds. The head match and the tail match are
		/// joined through flatmap label 5.
		/// </summary>
		public Flowable MatchRule5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)
				return MatchRule5Args(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		public Flowable MatchRule5Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp!=Compound.nil)
				 return MatchRule5Head(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
				return (KStream.theEmptyStream);
			}
		}
		
		public Flowable MatchRule5Tail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The tail must hold exactly one argument, so z131(m24(a, b), x, y) fails rule 5.
			if (exp!=Compound.nil  && exp.cdr==Compound.nil)
				return FilterRule5 ( BindRule5Value(exp.car,cframe,env,globals) ,env,globals );
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Same conversion as FilterRule6, except that multi-valued test results continue under
		/// label 4.
		/// </summary>
		public Flowable FilterRule5(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
						else
			
			{
				Flowable temp_1;
				
				temp_1=TestRule5 ( env.adjoin((Frame)matchresult) ,globals);
				if (temp_1==KStream.theEmptyStream) 
				temp_1=KStream.theEmptyStream;
				else if (temp_1.isSingletonStream()) if(temp_1!=Globals.FALSE) temp_1=matchresult; else temp_1=KStream.theEmptyStream;
				else
				temp_1 = temp_1.flatmap(new GenericInternalFunction(this,4,matchresult));
				return (temp_1);
			}
		}
		
		/// <summary>
		/// Builds the same call as TestRule6: z1103 applied to (m76 value, z1391 applied to (z1375
		/// result, xxxxx.m392)).
		/// </summary>
		public Flowable TestRule5(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply // P1
								((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(
								Compound.consFunc,  // F1
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(// P2
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null,globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)),
								null,globals)
								.cross(Compound.consFunc, Compound.nil) )),null,globals);
		}
		
		public Flowable BindRule5Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return (cframe);
		}
		
		/// <summary>
		/// Rules 1, 3 and 5 all require the first argument of the z131 term to be an m24 term.
		/// </summary>
		public Flowable MatchRule5Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
				return BindRule5HeadArgs(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		public Flowable BindRule5HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments, bound in order: for m24(a, b), a goes to m20 and b
			// to z121. m24(a) or m24(a, b, c) yields the empty stream.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Accepts m34(x) with one argument. Unlike rule 6, its test compares the m76 value with
		/// the result of calling z1375 directly.
		/// </summary>
		public Flowable MatchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
				return MatchRule4Args(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		public Flowable MatchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil  && exp.cdr==Compound.nil)
				return FilterRule4 ( BindRule4Value(exp.car,cframe,env,globals) ,env,globals );
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Same conversion as FilterRule6, except that multi-valued test results continue under
		/// label 3.
		/// </summary>
		public Flowable FilterRule4(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
						else
			
			{
				Flowable temp_1;
				
				temp_1=TestRule4 ( env.adjoin((Frame)matchresult) ,globals);
				if (temp_1==KStream.theEmptyStream) 
				temp_1=KStream.theEmptyStream;
				else if (temp_1.isSingletonStream()) if(temp_1!=Globals.FALSE) temp_1=matchresult; else temp_1=KStream.theEmptyStream;
				else
				temp_1 = temp_1.flatmap(new GenericInternalFunction(this,3,matchresult));
				return (temp_1);
			}
		}
		
		/// <summary>
		/// Calls z1103 with the two-element list (m76 value, result of calling z1375 with no
		/// arguments).
		/// </summary>
		public Flowable TestRule4(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply // P1
								((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(
								Compound.consFunc,  // F1
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(// P2
								Compound.nil, null,globals).cross(Compound.consFunc, Compound.nil))),null,globals);
		}
		
		public Flowable BindRule4Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return (cframe);
		}
		
		/// <summary>
		/// Accepts z131(m24(a, b), x) filtered by TestRule3. Because MatchRules tries this rule
		/// before rule 5, which has the same shape, rule 3 wins any input that both would accept.
		/// </summary>
		public Flowable MatchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)
				return MatchRule3Args(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		public Flowable MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp!=Compound.nil)
				 return MatchRule3Head(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
				return (KStream.theEmptyStream);
			}
		}
		
		public Flowable MatchRule3Tail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil  && exp.cdr==Compound.nil)
				return FilterRule3 ( BindRule3Value(exp.car,cframe,env,globals) ,env,globals );
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Same conversion as FilterRule6, except that multi-valued test results continue under
		/// label 1.
		/// </summary>
		public Flowable FilterRule3(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
						else
			
			{
				Flowable temp_1;
				
				temp_1=TestRule3 ( env.adjoin((Frame)matchresult) ,globals);
				if (temp_1==KStream.theEmptyStream) 
				temp_1=KStream.theEmptyStream;
				else if (temp_1.isSingletonStream()) if(temp_1!=Globals.FALSE) temp_1=matchresult; else temp_1=KStream.theEmptyStream;
				else
				temp_1 = temp_1.flatmap(new GenericInternalFunction(this,1,matchresult));
				return (temp_1);
			}
		}
		
		/// <summary>
		/// Same call as TestRule4: z1103 applied to (m76 value, z1375 result).
		/// </summary>
		public Flowable TestRule3(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply // P1
								((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(
								Compound.consFunc,  // F1
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(// P2
								Compound.nil, null,globals).cross(Compound.consFunc, Compound.nil))),null,globals);
		}
		
		public Flowable BindRule3Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return (cframe);
		}
		
		public Flowable MatchRule3Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
				return BindRule3HeadArgs(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Binds the same two head names as the rule 1 and rule 5 head binders, so all three z131
		/// actions can rely on m20 and z121.
		/// </summary>
		public Flowable BindRule3HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Accepts m34 with exactly three arguments and applies no test. Rules 4 and 6 need exactly
		/// one argument, so they never compete with this rule.
		/// </summary>
		public Flowable MatchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
				return BindRule2Args(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		public Flowable BindRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, m34(p, q, r) binds p to z125, q to m26 and r to z127. m34(p) fails here
			// and falls through to rule 4.
			if (exp.Length()==3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Accepts z131(m24(a, b), p, q, r). The head binds m20 and z121, then label 0 binds the
		/// three remaining arguments the same way as rule 2. With no test, any term of this shape
		/// matches.
		/// </summary>
		public Flowable MatchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)
				return MatchRule1Args(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		public Flowable MatchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp!=Compound.nil)
				 return MatchRule1Head(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
				return (KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Reached only from call label 0, so the tail bindings z125, m26 and z127 are added on top
		/// of the m20 and z121 head bindings.
		/// </summary>
		public Flowable BindRule1TailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly three trailing arguments. One trailing argument belongs to rules 3 and 5,
			// and any other count leaves every z131 rule unmatched.
			if (exp.Length()==3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		
		public Flowable MatchRule1Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
				return BindRule1HeadArgs(((Compound)(exp)).cdr, cframe, env, globals);
			return (KStream.theEmptyStream);
		}
		
		public Flowable BindRule1HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}

		/// <summary>
		/// Continuation dispatcher for flatmap. Labels 0, 2 and 5 resume matching for rules 1, 3
		/// and 5 on the saved argument tail in state[0], with env in state[1], globals in state[2]
		/// and arg as the frame built so far. Labels 1, 3, 4 and 6 receive one test value in arg
		/// and return the saved frame from state[0], or the empty stream when that value is
		/// Globals.FALSE. Renumbering a label in a GenericInternalFunction requires changing the
		/// matching case here.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp_1 = null;
			switch (label)
			{
			case 0:
				temp_1=BindRule1TailArgs((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 1:
				if(arg!=Globals.FALSE)temp_1=(Flowable)state[0]; else return KStream.theEmptyStream;
				break;
			case 2:
				temp_1=MatchRule3Tail((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 3:
				if(arg!=Globals.FALSE)temp_1=(Flowable)state[0]; else return KStream.theEmptyStream;
				break;
			case 4:
				if(arg!=Globals.FALSE)temp_1=(Flowable)state[0]; else return KStream.theEmptyStream;
				break;
			case 5:
				temp_1=MatchRule5Tail((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
			case 6:
				if(arg!=Globals.FALSE)temp_1=(Flowable)state[0]; else return KStream.theEmptyStream;
				break;
			}
			// A label outside the switch cases leaves temp_1 at null, and null is what gets
			// returned.
			return (temp_1);
		}
	}
#pragma warning restore RETURN_TYPE_OBJECT
#pragma warning restore RETURN_TYPE_UNIFICATION
#pragma warning restore TAIL_VARIABLE_IS_NON_NIL
}
