/*
 * Defines a closure that pattern-matches its argument and tries four rules in a fixed order, then
 * a catch-all. apply binds the call arguments under z166705, and dispatchRules matches the first
 * value bound there. Rules 1 and 3 take an m66754 term that starts with an m66778 head of exactly
 * two parts and is followed by four more arguments; rules 2 and 4 take a z166783 term with exactly
 * four arguments. Each argument is bound into a Frame and then tested through m66744. Matching
 * runs lazily over streams: flatmap hands each surviving frame to a GenericInternalFunction, which
 * calls back into call with a label naming the next step. The first rule whose stream is not empty
 * decides the result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
/// <summary>
/// Every match, bind and test method here reports failure by returning KStream.theEmptyStream. On
/// success it returns the Frame of bindings made so far, or a stream of such frames, so callers
/// compare only against that one sentinel.
/// </summary>
public class com_ms_dxmedia_Statics_slowInSlowOut : ClosureAtom   {

		/// <summary>
		/// apply reads an inherited env member, and this constructor hands the environment to the
		/// base for it.
		/// </summary>
		public com_ms_dxmedia_Statics_slowInSlowOut(Environment env): base(env){
		}

		/// <summary>
		/// Called when the closure is applied. args is the argument list; exp is not used. The
		/// result is whatever the chosen rule yields, or the catch-all value.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment cframe = null;
			// mmpat matches args against the pattern for z166705 in the closure's own env and
			// returns the Environment that dispatchRules reads the argument back from.
			cframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			// The dispatch runs in the returned environment, not the stored one, so z166705
			// resolves there.
			return dispatchRules(cframe, globals);
		}

		/// <summary>
		/// Tries rules 1, 2, 3 and 4 in that order, then the catch-all, and stops at the first
		/// stream that is not empty. The order matters: rules 1 and 3 accept the same shape, as do
		/// rules 2 and 4, and differ only in their argument checks. An input that passes both
		/// checks is therefore handled by the lower-numbered rule.
		/// </summary>
		public Flowable dispatchRules(Environment env, Globals globals)
		{
			// Only the first solution bound to z166705 is matched; getHead ignores any later
			// solutions in that stream.
			Sexp cexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable matchresult = null;
			// Each rule starts from this empty PairFrame, so bindings made by a rule that failed
			// part way never carry over into the next attempt.
			Frame newFrame = PairFrame.nil;
			// The assignment inside the condition keeps the match stream so the branch can take
			// its first frame.
			if ( ( (matchresult = matchRule1(cexp, newFrame, env, globals)) != KStream.theEmptyStream) )
			{
				// Only the first matching frame is used. Adjoining it makes the rule's variables
				// visible to rewriteRule1, and any further frames in the stream are ignored.
				env = env.adjoin((Frame)matchresult.getHead());
				return rewriteRule1(env, globals);
			}
			else if ( ( (matchresult = matchRule2(cexp, newFrame, env, globals)) != KStream.theEmptyStream) )
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// Rule 2 binds and checks its four arguments but does not use them in the result.
				// It calls the procedure bound to m66784 with an empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ( ( (matchresult = matchRule3(cexp, newFrame, env, globals)) != KStream.theEmptyStream) )
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// Rule 3 is reached only after rule 1 failed. For example, the m66754 term can
				// have the right shape while one argument fails rule 1's z166745 check.
				return rewriteRule3(env, globals);
			}
			else if ( ( (matchresult = matchRule4(cexp, newFrame, env, globals)) != KStream.theEmptyStream) )
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// Rule 4 is reached when a four-argument z166783 term fails rule 2's check but
				// passes this rule's check. It gives the same m66784 call as rule 2.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ( ( (matchresult = matchAnything(cexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) )
			{
				// matchAnything returns the frame it is given, so this branch is taken unless that
				// empty frame is itself the empty stream. In that case the call yields
				// Compound.nil.
				env = env.adjoin((Frame)matchresult.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all pattern: accepts any expression without inspecting it or adding bindings.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals){
            return cframe;
		}

		/// <summary>
		/// Rule 4 pattern: the expression must have functor z166783. Its argument list is then
		/// matched one element at a time by the Arg1 to Arg4 chain.
		/// </summary>
		public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when the functor differs. Otherwise exp is
			// replaced by the returned compound, whose cdr is taken as the argument list.
			if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) )
				return matchRule4Arg1( ((Compound)((Compound)exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds and tests the first argument, then flatmaps each surviving frame into label 29 of
		/// call, which goes on with matchRule4Arg2 on the rest of the list. Example: for (z166783 a
		/// b c d), m67124 is bound to a and (b c d) is passed on. An empty argument list fails at
		/// once.
		/// </summary>
		public Flowable matchRule4Arg1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule4Arg1(bindRule4Arg1(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,29,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through label 29 with the frame from the first step. Binds z167125 to the next
		/// element and continues through label 28, so the frame gathers all earlier bindings.
		/// </summary>
		public Flowable matchRule4Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule4Arg2(bindRule4Arg2(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,28,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Third step: binds m67126 and continues through label 27 with what is left, which must
		/// then be exactly one element.
		/// </summary>
		public Flowable matchRule4Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule4Arg3(bindRule4Arg3(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,27,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The last step needs exactly one element left, so the rule accepts exactly four
		/// arguments. With (d), z167421 is bound to d. With (d e) the cdr is not nil, and with nil
		/// nothing is left; both give the empty stream.
		/// </summary>
		public Flowable matchRule4Arg4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( (exp != Compound.nil && exp.cdr == Compound.nil)))
				return testRule4Arg4(bindRule4Arg4(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Turns a bound frame into a match result. An empty check result means no match. A single
		/// result passes the frame through unless it is Globals.FALSE. A result with several values
		/// is filtered value by value through label 26, so the frame appears once for each value
		/// that is not FALSE.
		/// </summary>
		public Flowable testRule4Arg4(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				// Adjoining the frame lets the check look up z167421, which so far exists only in
				// the frame and not in env.
				cresult = checkRule4Arg4(env.adjoin((Frame)matchresult), globals);
				// Read the unbraced else chain this way: empty stays empty, a singleton is
				// compared with FALSE directly, and anything else goes through flatmap.
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,26,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Calls the procedure bound to m66744 with a two-element list: the value of z167421, then
		/// the result of calling z167177 with no arguments. Rules 3 and 4 use this same form for
		/// every argument, each with its own variable.
		/// </summary>
		public Flowable checkRule4Arg4(Environment env, Globals globals)
		{
			// x.cross(Compound.consFunc, rest) conses x onto rest. The nested calls therefore
			// build the argument list from the right, ending in Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Adds the binding and returns the frame. Binding itself never fails here; the test step
		/// alone decides whether the argument matches.
		/// </summary>
		public Flowable bindRule4Arg4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Same three-way test as testRule4Arg4, applied to the m67126 binding, with label 25 for
		/// the case of several values.
		/// </summary>
		public Flowable testRule4Arg3(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule4Arg3(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,25,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks m67126 against the same z167177 result used for the other rule 4 arguments.
		/// </summary>
		public Flowable checkRule4Arg3(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the third argument of the z166783 term to m67126.
		/// </summary>
		public Flowable bindRule4Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for the z167125 binding; label 24 filters the case of several values.
		/// </summary>
		public Flowable testRule4Arg2(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule4Arg2(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,24,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks z167125 through m66744 with z167177's result as the second argument.
		/// </summary>
		public Flowable checkRule4Arg2(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument to z167125.
		/// </summary>
		public Flowable bindRule4Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// First test of rule 4. A failure here ends the rule before the later arguments are bound
		/// or checked; label 23 handles the case of several values.
		/// </summary>
		public Flowable testRule4Arg1(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule4Arg1(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,23,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks m67124 through m66744 with z167177's result as the second argument.
		/// </summary>
		public Flowable checkRule4Arg1(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the first argument to m67124. The frame started as PairFrame.nil in dispatchRules.
		/// </summary>
		public Flowable bindRule4Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Rewrite for rule 3, run with env extended by the matched frame, so z166775, m67124,
		/// z167125, m67126 and z167421 resolve to the matched parts. Two calls run first for their
		/// effects, then the result is built. It differs from rewriteRule1 only in using the
		/// constant m76024 where rewriteRule1 uses z175977.
		/// </summary>
		public Flowable rewriteRule3(Environment env, Globals globals)
		{
			// Calls m66816 with the single argument z166817. The returned stream is forced with
			// forceAllSolutions and then dropped, so only the call's effects matter.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
			// Second forced call: z171483 applied to z166775, the first part of the m66778 head.
			// Its stream is also dropped before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
			// The result is m66766 applied to two arguments. The first starts as m66732 applied to
			// z166821(), then goes through z166731 three times, adding m66822, then z166823, then
			// m76024. The second is m66768 applied to z166795 of m67124, z167125, m67126 and
			// z167421, in argument order. The xxxxx entries are passed as values directly, while
			// the xxxx ones are looked up in env.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76024.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)))), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 3 pattern: the same shape as rule 1, an m66754 term whose arguments begin with an
		/// m66778 head.
		/// </summary>
		public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Rejects any functor other than m66754 with the empty stream, so rule 4 is tried
			// next.
			if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) )
				return matchRule3Args( ((Compound)((Compound)exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head element is matched first and binds two variables. Label 22 then carries the
		/// remaining elements to matchRule3Arg1, and an empty argument list fails at once. Example:
		/// (m66754 (m66778 p q) a b c d) matches the head and passes on (a b c d).
		/// </summary>
		public Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return matchRule3Head(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,22,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds m67124 to the first element after the head, checks it, and continues through label
		/// 21.
		/// </summary>
		public Flowable matchRule3Arg1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule3Arg1(bindRule3Arg1(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,21,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through label 21. Binds z167125 and continues through label 20.
		/// </summary>
		public Flowable matchRule3Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule3Arg2(bindRule3Arg2(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,20,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through label 20. Binds m67126 and continues through label 19.
		/// </summary>
		public Flowable matchRule3Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule3Arg3(bindRule3Arg3(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,19,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly one element left, so the m66754 term must have exactly five arguments,
		/// counting the head.
		/// </summary>
		public Flowable matchRule3Arg4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( (exp != Compound.nil && exp.cdr == Compound.nil)))
				return testRule3Arg4(bindRule3Arg4(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Three-way test for z167421 with label 18. Rule 3's checks differ from rule 1's only in
		/// using z167177() instead of z166745(m67160) as the second argument.
		/// </summary>
		public Flowable testRule3Arg4(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule3Arg4(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,18,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks z167421 through m66744 with z167177's result as the second argument.
		/// </summary>
		public Flowable checkRule3Arg4(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the last argument to z167421.
		/// </summary>
		public Flowable bindRule3Arg4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for m67126; label 17 filters the case of several values.
		/// </summary>
		public Flowable testRule3Arg3(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule3Arg3(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,17,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks m67126 against z167177's result.
		/// </summary>
		public Flowable checkRule3Arg3(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the third argument after the head to m67126.
		/// </summary>
		public Flowable bindRule3Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for z167125; label 16 filters the case of several values.
		/// </summary>
		public Flowable testRule3Arg2(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule3Arg2(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,16,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks z167125 against z167177's result.
		/// </summary>
		public Flowable checkRule3Arg2(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument after the head to z167125.
		/// </summary>
		public Flowable bindRule3Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for m67124; label 15 filters the case of several values.
		/// </summary>
		public Flowable testRule3Arg1(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule3Arg1(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,15,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks m67124 against z167177's result.
		/// </summary>
		public Flowable checkRule3Arg1(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the first argument after the head to m67124.
		/// </summary>
		public Flowable bindRule3Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Accepts only an m66778 term; its two parts go to bindRule3HeadArgs.
		/// </summary>
		public Flowable matchRule3Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) )
				return bindRule3HeadArgs( ((Compound)((Compound)exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head must have exactly two arguments. For (m66778 p q) it binds z166775 to p and
		/// z166751 to q. With one or three arguments it returns the empty stream and rule 3 fails.
		/// </summary>
		public Flowable bindRule3HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car)); ;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car)); ;
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 2 pattern: a z166783 term with exactly four arguments, each checked against z166745
		/// applied to the constant m67160.
		/// </summary>
		public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A functor other than z166783 gives the empty stream, and dispatchRules moves on to
			// rule 3.
			if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) )
				return matchRule2Arg1( ((Compound)((Compound)exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds and tests the first argument, then continues through label 14 with the rest of the
		/// list.
		/// </summary>
		public Flowable matchRule2Arg1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule2Arg1(bindRule2Arg1(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,14,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through label 14. Binds z167125 and continues through label 13.
		/// </summary>
		public Flowable matchRule2Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule2Arg2(bindRule2Arg2(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,13,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through label 13. Binds m67126 and continues through label 12.
		/// </summary>
		public Flowable matchRule2Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule2Arg3(bindRule2Arg3(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,12,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		public Flowable matchRule2Arg4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly one element left, the fourth argument; any other count fails rule 2.
			if ( ( (exp != Compound.nil && exp.cdr == Compound.nil)))
				return testRule2Arg4(bindRule2Arg4(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Three-way test for z167421; label 11 filters the case of several values.
		/// </summary>
		public Flowable testRule2Arg4(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule2Arg4(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,11,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks z167421 through m66744, with z166745 applied to m67160 as the second argument.
		/// </summary>
		public Flowable checkRule2Arg4(Environment env, Globals globals)
		{
			// m67160 comes from the xxxxx table and is passed as a constant value, unlike the xxxx
			// symbols, which are looked up in env.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the fourth argument to z167421.
		/// </summary>
		public Flowable bindRule2Arg4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for m67126; label 10 filters the case of several values.
		/// </summary>
		public Flowable testRule2Arg3(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule2Arg3(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,10,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks m67126 against z166745(m67160).
		/// </summary>
		public Flowable checkRule2Arg3(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the third argument to m67126.
		/// </summary>
		public Flowable bindRule2Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for z167125; label 9 filters the case of several values.
		/// </summary>
		public Flowable testRule2Arg2(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule2Arg2(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,9,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks z167125 against z166745(m67160).
		/// </summary>
		public Flowable checkRule2Arg2(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument to z167125.
		/// </summary>
		public Flowable bindRule2Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// First test of rule 2; label 8 filters the case of several values.
		/// </summary>
		public Flowable testRule2Arg1(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule2Arg1(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,8,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks m67124 against z166745(m67160).
		/// </summary>
		public Flowable checkRule2Arg1(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the first argument to m67124.
		/// </summary>
		public Flowable bindRule2Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Rewrite for rule 1, evaluated with the matched frame adjoined. It makes the same two
		/// forced calls as rewriteRule3 and builds a result of the same shape. The only difference
		/// is the third constant added through z166731, which is z175977 here.
		/// </summary>
		public Flowable rewriteRule1(Environment env, Globals globals)
		{
			// Forced call of m66816 on z166817, kept only for its effects.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
			// Forced call of z171483 on z166775, the first part of the head.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
			// Read from the innermost call outward: z166821() feeds m66732, and that result goes
			// through z166731 with m66822, then z166823, then z175977. m66768 collects z166795 of
			// the four matched arguments, and m66766 receives both values as its two-element
			// argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z175977.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)))), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 1 pattern, tried first: an m66754 term whose arguments begin with an m66778 head.
		/// </summary>
		public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Rejects any functor other than m66754.
			if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) )
				return matchRule1Args( ((Compound)((Compound)exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the head and then continues through label 7 to the four arguments after it.
		/// </summary>
		public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return matchRule1Head(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,7,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds m67124 and continues through label 6.
		/// </summary>
		public Flowable matchRule1Arg1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule1Arg1(bindRule1Arg1(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds z167125 and continues through label 5.
		/// </summary>
		public Flowable matchRule1Arg2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule1Arg2(bindRule1Arg2(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds m67126 and continues through label 4.
		/// </summary>
		public Flowable matchRule1Arg3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil)
				return testRule1Arg3(bindRule1Arg3(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly one element left, so the rule takes the head plus exactly four arguments.
		/// </summary>
		public Flowable matchRule1Arg4(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( (exp != Compound.nil && exp.cdr == Compound.nil)))
				return testRule1Arg4(bindRule1Arg4(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Three-way test for z167421; label 3 filters the case of several values.
		/// </summary>
		public Flowable testRule1Arg4(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule1Arg4(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,3,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks z167421 against z166745(m67160); if this fails, the same term can still match
		/// rule 3.
		/// </summary>
		public Flowable checkRule1Arg4(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the last argument to z167421.
		/// </summary>
		public Flowable bindRule1Arg4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for m67126; label 2 filters the case of several values.
		/// </summary>
		public Flowable testRule1Arg3(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule1Arg3(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,2,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks m67126 against z166745(m67160).
		/// </summary>
		public Flowable checkRule1Arg3(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		public Flowable bindRule1Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for z167125; label 1 filters the case of several values.
		/// </summary>
		public Flowable testRule1Arg2(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule1Arg2(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,1,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks z167125 against z166745(m67160).
		/// </summary>
		public Flowable checkRule1Arg2(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		public Flowable bindRule1Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Three-way test for m67124; label 0 filters the case of several values.
		/// </summary>
		public Flowable testRule1Arg1(Flowable matchresult, Environment env, Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = checkRule1Arg1(env.adjoin((Frame)matchresult), globals);
				if ( cresult == KStream.theEmptyStream )
					cresult = KStream.theEmptyStream;
				else if ( cresult.isSingletonStream() )
				if ( cresult != Globals.FALSE )
					cresult = matchresult;
				else cresult = KStream.theEmptyStream;
				else
					cresult = cresult.flatmap(new GenericInternalFunction(this,0,matchresult));
				return cresult;
			}
		}

		/// <summary>
		/// Checks m67124 against z166745(m67160).
		/// </summary>
		public Flowable checkRule1Arg1(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		public Flowable bindRule1Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp)); ;
			return cframe;
		}

		/// <summary>
		/// Accepts only an m66778 term; its parts go to bindRule1HeadArgs.
		/// </summary>
		public Flowable matchRule1Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) )
				return bindRule1HeadArgs( ((Compound)((Compound)exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-part head rule as bindRule3HeadArgs: binds z166775 and z166751, or fails for
		/// any other length.
		/// </summary>
		public Flowable bindRule1HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car)); ;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car)); ;
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction built in this class. state
		/// holds the values passed after the label, in order. arg is the value flatmap supplies: a
		/// check value for the filter labels, or a Frame for the labels that resume matching.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
            Flowable ret = null;
            // Labels 0 to 3, 8 to 11, 15 to 18 and 23 to 26 filter check values for rules 1 to 4.
            // Labels 4 to 7, 12 to 14, 19 to 22 and 27 to 29 resume matching at the next argument.
            switch(label){
				// Filter: keep the frame saved in state[0] when this check value is not FALSE,
				// otherwise drop it with the empty stream. Labels 0 to 3 serve rule 1's tests, in
				// the order Arg1 to Arg4.
				case 0:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 1:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 2:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 3:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				// Resume rule 1: label 7 runs Arg1 after the head has matched, then 6 runs Arg2, 5
				// runs Arg3 and 4 runs Arg4. state[0] is the argument list not yet matched, and
				// arg is the frame built so far.
				case 4:
					ret = matchRule1Arg4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 5:
					ret = matchRule1Arg3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 6:
					ret = matchRule1Arg2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 7:
					ret = matchRule1Arg1((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				// Filters for rule 2's tests, Arg1 to Arg4.
				case 8:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 9:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 10:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 11:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				// Resume rule 2. There is no label for Arg1, since matchRule2 calls it directly;
				// labels 14, 13 and 12 continue with Arg2, Arg3 and Arg4.
				case 12:
					ret = matchRule2Arg4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 13:
					ret = matchRule2Arg3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 14:
					ret = matchRule2Arg2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				// Filters for rule 3's tests, Arg1 to Arg4.
				case 15:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 16:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 17:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 18:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				// Resume rule 3: label 22 runs Arg1 after the head, then 21, 20 and 19 run the
				// later arguments.
				case 19:
					ret = matchRule3Arg4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 20:
					ret = matchRule3Arg3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 21:
					ret = matchRule3Arg2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 22:
					ret = matchRule3Arg1((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				// Filters for rule 4's tests, Arg1 to Arg4.
				case 23:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 24:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 25:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				case 26:
					if(arg != Globals.FALSE){
						ret = (Flowable)state[0];}
					else{
					return KStream.theEmptyStream;
					}
					break;
				// Resume rule 4 the same way as rule 2: labels 29, 28 and 27 run Arg2, Arg3 and
				// Arg4.
				case 27:
					ret = matchRule4Arg4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 28:
					ret = matchRule4Arg3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 29:
					ret = matchRule4Arg2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
            }
            // A label not handled above leaves ret null, and null is returned.
            return ret;
		}
	}
}
