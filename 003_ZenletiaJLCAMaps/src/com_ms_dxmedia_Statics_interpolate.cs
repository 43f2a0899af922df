/*
 * Evaluates a call of this closure by matching its bound argument against four pattern rules,
 * tried in a fixed order, and then a default. apply binds the incoming arguments into an
 * environment, and MatchRules takes the head of the value bound to z166705 as the expression to
 * match. Each rule first checks the functor, then walks the argument list one element at a time:
 * it binds the element to a variable, runs a test through the function m66744, and chains the next
 * step through flatmap with a labelled GenericInternalFunction whose label is dispatched in call.
 * MatchRules adjoins only the head of the resulting frame stream before it runs the winning rule's
 * body.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose match steps for every argument position are separate public methods, so that
	/// call can resume any of them by integer label with a saved state array.
	/// </summary>
	public class com_ms_dxmedia_Statics_interpolate:ClosureAtom
	{
		/// <summary>
		/// The environment passed here goes to the ClosureAtom base, and apply later reads it back
		/// as this.env to bind the caller's arguments.
		/// </summary>
		public com_ms_dxmedia_Statics_interpolate(Environment env):base(env)
		{
		}
		/// <summary>
		/// Returns whatever MatchRules produces for the arguments in args; the result is computed
		/// eagerly up to rule selection, and each rule body decides how much of its own result
		/// stream is forced.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment env;
			// MUtils.mmpat builds the environment that MatchRules then queries for z166705, so the
			// pattern symbol used here and the one looked up there must stay the same.
			env= MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
#pragma warning disable 162
			return MatchRules(env, globals);
		}
		public Flowable MatchRules(Environment env, Globals globals)
		{
			// The expression to dispatch on is the first element of the value bound to z166705,
			// not the whole value.
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable frs2=null;
			// Every head matcher starts from an empty frame, so the bindings a rule produces are
			// only those its own Bind methods add.
			Frame cframe=PairFrame.nil;
			// Rule 1 is tried before rule 3 even though both accept the same functor m66754 and
			// the same four-argument shape; they differ only in their tests, so an expression
			// passing rule 1's tests never reaches rule 3.
			if((frs2=MatchRule1Head(head, cframe, env, globals))!=KStream.theEmptyStream)
			{
				// Only the first successful frame is kept; any further solutions in frs2 are
				// dropped, so when several bindings could satisfy a rule, the first one produced
				// wins.
				env=env.adjoin(frs2.getHead() as Frame);
				return EvaluateRule1(env, globals);
			}
			// Rules 2 and 4 both accept functor z166783 with three arguments; rule 2 runs first,
			// and rule 4 is consulted only when rule 2's tests reject the arguments.
			if((frs2=MatchRule2Head(head, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin(frs2.getHead() as Frame);
				// The body of rule 2 ignores its bindings and applies the function bound to m66784
				// to an empty argument list; rule 4 uses the same body.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			if((frs2=MatchRule3Head(head, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin(frs2.getHead() as Frame);
				return EvaluateRule3(env, globals);
			}
			if((frs2=MatchRule4Head(head, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin(frs2.getHead() as Frame);
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			// Fallback reached when no numbered rule matched; it passes in the empty frame, and if
			// that frame is accepted the call yields Compound.nil.
			if((frs2=MatchDefaultRule(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin(frs2.getHead() as Frame);
				return Compound.nil;
			}
			return Globals.FALSE;
			
		}
		/// <summary>
		/// Default matcher accepts any expression and hands back the frame it was given unchanged,
		/// so it adds no bindings.
		/// </summary>
		public Flowable MatchDefaultRule(Sexp  expr, Frame cframe, Environment env, Globals globals)
		{
			return 	cframe;
		}
		/// <summary>
		/// Same functor check as MatchRule2Head; the two rules differ only in the right-hand value
		/// their tests compare against, which here comes from calling z167177 with no arguments.
		/// </summary>
		public Flowable MatchRule4Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// wfeFunctorCheckExpression returns null when exp does not carry functor z166783;
			// otherwise the result is treated as a Compound, and its cdr is the argument list.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null) 	return MatchRule4Args(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// First argument step of rule 4: an empty argument list fails at once, otherwise the first
		/// argument is bound and checked, and each surviving frame continues with the rest of the
		/// list.
		/// </summary>
		public Flowable MatchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// Bind always succeeds and returns a one-binding frame, so whether this step fails
				// depends entirely on the check that follows.
				Flowable  mrs2=CheckRule4First(BindRule4First(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=21;
                // State layout shared with call's case 21: the remaining argument list, then the
                // environment, then globals; call casts them back in that order, so reordering
                // here breaks the dispatch.
                object[] states = new object[3] { exp.cdr, env, globals };
				// flatmap runs the continuation once per frame that passed the check; the
				// continuation receives that frame as its arg and matches the second argument.
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Second argument step of rule 4, reached through call label 21 with the frame carrying
		/// the first argument's binding in cframe.
		/// </summary>
		public Flowable MatchRule4SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// Binding z167125 is added on top of cframe, so the frame now holds both the first
				// and second argument bindings.
				Flowable  mrs2=CheckRule4Second(BindRule4Second(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=20;
                // Layout matches call's case 20, which resumes at MatchRule4ThirdArg.
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Last argument step of rule 4, which enforces exact arity; for example, arguments (a b c)
		/// reach here as (c) and pass, while (a b c d) arrive as (c d) and fail because cdr is not
		/// nil.
		/// </summary>
		public Flowable MatchRule4ThirdArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The third argument is bound to m67126, and the check result becomes the rule's final
			// frame stream.
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))	return CheckRule4Third(BindRule4Third(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Turns a test result into a frame stream: an empty match stays empty, a single non-FALSE
		/// value keeps matchresult, a single FALSE drops it, and a multi-valued result is filtered
		/// element by element through call label 19.
		/// </summary>
		public Flowable CheckRule4Third(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			// The test runs in an environment extended with the candidate frame, so the variable
			// just bound is visible to TestRule4Third's lookups.
			resres=TestRule4Third(env.adjoin(matchresult as Frame), globals);
			// An empty test result means no solution, which is treated the same as a failed test.
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				// Any singleton other than Globals.FALSE counts as success, and the frame itself,
				// not the test value, is passed on.
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				// For a stream of test values, each value is mapped back to matchresult or to the
				// empty stream; the frame may therefore appear once per non-FALSE value.
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=19;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Applies m66744 to the two-element list (value of m67126, result of calling z167177 with
		/// no arguments); each cross with Compound.consFunc conses one element onto the list built
		/// so far.
		/// </summary>
		public Flowable TestRule4Third(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds the third argument of rule 4 under m67126; addBinding's result is kept, so the
		/// caller sees the extended frame.
		/// </summary>
		public Flowable BindRule4Third(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Same check logic as CheckRule4Third, applied to the second argument's frame;
		/// multi-valued tests go through call label 18.
		/// </summary>
		public Flowable CheckRule4Second(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule4Second(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=18;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Applies m66744 to the value bound to z167125 and the result of calling z167177 with no
		/// arguments, which is the second-argument test of rules 3 and 4.
		/// </summary>
		public Flowable TestRule4Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds the second argument of rule 4 under z167125; the same variable name is used for
		/// the corresponding argument in every rule, so the rule bodies can read it uniformly.
		/// </summary>
		public Flowable BindRule4Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Binds the first argument of rule 4 under m67124, starting the frame that later steps
		/// extend.
		/// </summary>
		public Flowable BindRule4First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Check for rule 4's first argument; multi-valued test results are filtered through call
		/// label 17.
		/// </summary>
		public Flowable CheckRule4First(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule4First(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=17;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Test for the first argument: m66744 applied to the value of m67124 and the result of
		/// calling z167177 with no arguments.
		/// </summary>
		public Flowable TestRule4First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Body of rule 3; it runs two calls only for their effects and then builds and returns the
		/// result of applying m66766.
		/// </summary>
		public Flowable EvaluateRule3(Environment env, Globals globals)
		{
			// forceAllSolutions drains the stream from applying m66816 to the value of z166817, so
			// its effects happen before the result is built, not lazily later.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Passes z166775, the first part of the m66778 argument bound by
			// BindRule3FirstArgParts, to z171483 and drains every solution for its effects.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m66766 gets two arguments. The first is a chain in which m66732 is applied to the
			// result of calling z166821, and then z166731 is applied three times, each time to the
			// previous result plus one constant: m66822, then z166823, then m73630. The second is
			// m66768 applied to z166795 of each of the three bound arguments m67124, z167125 and
			// m67126, in that order.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m73630.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 3 accepts the same functor as rule 1 and is reached only when rule 1's tests fail.
		/// </summary>
		public Flowable MatchRule3Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// A null return means the functor is not m66754, so the rule fails before any argument
			// is inspected.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null) 	return MatchRule3Args(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Rule 3 takes four arguments, and the first must itself be a structure; unlike the other
		/// argument steps, it has no Check step.
		/// </summary>
		public Flowable MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// The first argument is matched structurally by MatchRule3FirstArg rather than
				// bound whole; that call yields either a frame with two bindings or the empty
				// stream.
				Flowable  mrs2=MatchRule3FirstArg(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=16;
                // State layout matches call's case 16, which resumes at MatchRule3SecondArg.
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Second argument step of rule 3, which binds m67124 and tests it; survivors continue
		/// through label 15.
		/// </summary>
		public Flowable MatchRule3SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable  mrs2=CheckRule3Second(BindRule3Second(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=15;
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Third argument step of rule 3, which binds z167125 and tests it; survivors continue
		/// through label 14.
		/// </summary>
		public Flowable MatchRule3ThirdArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable  mrs2=CheckRule3Third(BindRule3Third(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=14;
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Final step of rule 3; the argument list must end here, so a fifth argument makes the
		/// whole rule fail.
		/// </summary>
		public Flowable MatchRule3FourthArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))	return CheckRule3Fourth(BindRule3Fourth(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Check for rule 3's fourth argument, using the same singleton and stream cases as the
		/// other checks, with label 13 for stream filtering.
		/// </summary>
		public Flowable CheckRule3Fourth(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule3Fourth(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=13;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Compares the value of m67126 against the result of calling z167177, which is the same
		/// test that rule 4 applies to its last argument.
		/// </summary>
		public Flowable TestRule3Fourth(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 3's fourth argument under m67126, the variable the third argument of rules 2
		/// and 4 also uses.
		/// </summary>
		public Flowable BindRule3Fourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Check for rule 3's third argument, with stream filtering through label 12.
		/// </summary>
		public Flowable CheckRule3Third(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule3Third(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=12;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Test for the variable z167125 against the result of calling z167177.
		/// </summary>
		public Flowable TestRule3Third(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 3's third argument under z167125.
		/// </summary>
		public Flowable BindRule3Third(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Check for rule 3's second argument, with stream filtering through label 11.
		/// </summary>
		public Flowable CheckRule3Second(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule3Second(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=11;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Test for the variable m67124 against the result of calling z167177.
		/// </summary>
		public Flowable TestRule3Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 3's second argument under m67124, so in the four-argument rules the bound
		/// names are shifted by one position compared with the three-argument rules.
		/// </summary>
		public Flowable BindRule3Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// The first argument of rule 3 must be a compound headed by m66778; anything else yields
		/// the empty stream.
		/// </summary>
		public Flowable MatchRule3FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// The cdr of the checked compound holds the parts that follow the functor, and these
			// parts are what gets bound.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null) 	return BindRule3FirstArgParts(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Accepts exactly two parts and binds them in order, for example parts (p q) give z166775
		/// = p and z166751 = q, while (p) or (p q r) yield the empty stream.
		/// </summary>
		public Flowable BindRule3FirstArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				// Both bindings are added to the incoming frame, so the result carries them into
				// the second-argument step through call label 16.
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp=exp.cdr;
				return 	cframe;
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Rule 2 has the same head as rule 4 and takes priority over it; its tests compare against
		/// the result of z166745 instead of z167177.
		/// </summary>
		public Flowable MatchRule2Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// wfeFunctorCheckExpression returns null when the functor is not z166783; otherwise
			// the cdr of its result is the argument list.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null) 	return MatchRule2Args(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// First argument step of rule 2: the argument is bound to m67124 and tested, and each
		/// surviving frame resumes at MatchRule2SecondArg through label 10.
		/// </summary>
		public Flowable MatchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable  mrs2=CheckRule2First(BindRule2First(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=10;
                // State layout shared with call's case 10: remaining arguments, environment,
                // globals.
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Second argument step of rule 2, which binds z167125 and tests it; survivors continue
		/// through label 9.
		/// </summary>
		public Flowable MatchRule2SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable  mrs2=CheckRule2Second(BindRule2Second(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=9;
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Last step of rule 2, which requires exactly one argument left, so rule 2 accepts three
		/// arguments only.
		/// </summary>
		public Flowable MatchRule2ThirdArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Short-circuit evaluation means exp.cdr is read only after the list is known to be
			// non-empty.
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))	return CheckRule2Third(BindRule2Third(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Check for rule 2's third argument, with stream filtering through label 8.
		/// </summary>
		public Flowable CheckRule2Third(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule2Third(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=8;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Applies m66744 to the value of m67126 and the result of applying z166745 to the
		/// single-element list holding the constant m67160.
		/// </summary>
		public Flowable TestRule2Third(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 2's third argument under m67126.
		/// </summary>
		public Flowable BindRule2Third(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Check for rule 2's second argument, with stream filtering through label 7.
		/// </summary>
		public Flowable CheckRule2Second(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule2Second(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=7;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Test for z167125 against z166745 applied to m67160.
		/// </summary>
		public Flowable TestRule2Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 2's second argument under z167125.
		/// </summary>
		public Flowable BindRule2Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Check for rule 2's first argument, with stream filtering through label 6.
		/// </summary>
		public Flowable CheckRule2First(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule2First(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=6;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Test for m67124 against z166745 applied to m67160.
		/// </summary>
		public Flowable TestRule2First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 2's first argument under m67124.
		/// </summary>
		public Flowable BindRule2First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Body of rule 1, built the same way as EvaluateRule3 except that the last constant fed to
		/// the outer z166731 is z173593 instead of m73630.
		/// </summary>
		public Flowable EvaluateRule1(Environment env, Globals globals)
		{
			// Drains the application of m66816 to z166817 before the result is built, so its
			// effects happen even if the caller never reads the returned stream.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Drains z171483 applied to z166775, the first part of rule 1's structured first
			// argument.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The returned expression consumes the three argument bindings m67124, z167125 and
			// m67126 through z166795, so all three must be present in env, which holds whenever
			// MatchRule1Head succeeded.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z173593.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// First rule tried; it needs functor m66754 and four arguments, where the first argument
		/// is an m66778 structure with two parts.
		/// </summary>
		public Flowable MatchRule1Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null) 	return MatchRule1Args(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// The first argument is matched structurally and is not tested; each resulting frame
		/// resumes at MatchRule1SecondArg through label 5.
		/// </summary>
		public Flowable MatchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable  mrs2=MatchRule1FirstArg(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=5;
                // State layout shared with call's case 5: remaining arguments, environment,
                // globals.
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Second argument step of rule 1, which binds m67124 and tests it against z166745 applied
		/// to m67160; survivors continue through label 4.
		/// </summary>
		public Flowable MatchRule1SecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable  mrs2=CheckRule1Second(BindRule1Second(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=4;
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Third argument step of rule 1, which binds z167125 and tests it; survivors continue
		/// through label 3.
		/// </summary>
		public Flowable MatchRule1ThirdArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				Flowable  mrs2=CheckRule1Third(BindRule1Third(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_interpolate  injExp=this;
				int laberNumber=3;
                object[] states = new object[3] { exp.cdr, env, globals };
				return mrs2.flatmap(new GenericInternalFunction(injExp, laberNumber, states));
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Final step of rule 1; the argument list must end after this element.
		/// </summary>
		public Flowable MatchRule1FourthArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp!=Compound.nil)&&(exp.cdr==Compound.nil))	return CheckRule1Fourth(BindRule1Fourth(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Check for rule 1's fourth argument, with stream filtering through label 2.
		/// </summary>
		public Flowable CheckRule1Fourth(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule1Fourth(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=2;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Test for m67126 against z166745 applied to m67160; this z166745-based comparison is what
		/// separates rule 1 from rule 3.
		/// </summary>
		public Flowable TestRule1Fourth(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 1's fourth argument under m67126.
		/// </summary>
		public Flowable BindRule1Fourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Check for rule 1's third argument, with stream filtering through label 1.
		/// </summary>
		public Flowable CheckRule1Third(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule1Third(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=1;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Test for z167125 against z166745 applied to m67160.
		/// </summary>
		public Flowable TestRule1Third(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 1's third argument under z167125.
		/// </summary>
		public Flowable BindRule1Third(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Check for rule 1's second argument, with stream filtering through label 0.
		/// </summary>
		public Flowable CheckRule1Second(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable resres=null;
			resres=TestRule1Second(env.adjoin(matchresult as Frame), globals);
			if(resres==KStream.theEmptyStream) resres=KStream.theEmptyStream;
			else if(resres.isSingletonStream())
		 	{
				if(resres!=Globals.FALSE) resres=matchresult;
				else resres=KStream.theEmptyStream ;
			}
			else
			{
				Flowable flow=resres;
				com_ms_dxmedia_Statics_interpolate injectObj=this;
				int laberNumber=0;
                object[] states = new object[1] { matchresult };
				resres=flow.flatmap(new GenericInternalFunction(injectObj, laberNumber, states));
				
			}
			return resres;
			
		}
		/// <summary>
		/// Test for m67124 against z166745 applied to m67160.
		/// </summary>
		public Flowable TestRule1Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		/// <summary>
		/// Binds rule 1's second argument under m67124.
		/// </summary>
		public Flowable BindRule1Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return 	cframe;
			
		}
		/// <summary>
		/// Requires rule 1's first argument to be a compound headed by m66778.
		/// </summary>
		public Flowable MatchRule1FirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null) 	return BindRule1FirstArgParts(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Binds exactly two parts, to z166775 and then z166751; any other count gives the empty
		/// stream, and rule 1 then fails.
		/// </summary>
		public Flowable BindRule1FirstArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp=exp.cdr;
				return 	cframe;
				
			}
			return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Continuation dispatcher: the label selects which step resumes, state holds what that
		/// step saved, and arg is the element delivered by flatmap, which is either a test value or
		/// a frame.
		/// </summary>
		public override 	Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable frs=null;
			// Labels fall into two groups: 0 to 2, 6 to 8, 11 to 13 and 17 to 19 filter test
			// values, while 3 to 5, 9, 10, 14 to 16, 20 and 21 continue argument matching.
			switch(label)
			{
				// Filter case: a non-FALSE test value yields the saved frame stored in state[0],
				// and FALSE yields the empty stream, so the frame survives once for each non-FALSE
				// value.
				case (0):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (1):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (2):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (3):
				{
					// Continuation case: arg is the frame from the previous step and is used as
					// the starting frame for the next argument; state holds the remaining list,
					// environment and globals in that order.
					frs=MatchRule1FourthArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (4):
				{
					frs=MatchRule1ThirdArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (5):
				{
					frs=MatchRule1SecondArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (6):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (7):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (8):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (9):
				{
					// Resumes rule 2 at its third and last argument with the frame that already
					// holds m67124 and z167125.
					frs=MatchRule2ThirdArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (10):
				{
					frs=MatchRule2SecondArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (11):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (12):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (13):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (14):
				{
					// Resumes rule 3 at its fourth argument once three steps have succeeded.
					frs=MatchRule3FourthArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (15):
				{
					frs=MatchRule3ThirdArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (16):
				{
					frs=MatchRule3SecondArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (17):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (18):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (19):
				{
					if(arg!=Globals.FALSE) frs=(Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				}
				case (20):
				{
					// Resumes rule 4 at its third argument; case 21 below is the step before it.
					frs=MatchRule4ThirdArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case (21):
				{
					frs=MatchRule4SecondArg((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				}
			}
			// frs is assigned on every listed label; any label not listed leaves it null.
			return frs;
			
		}
	}
}
