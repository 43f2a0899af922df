/*
 * Binds the closure's arguments under z158819 and tests the first value of that argument against
 * eight structural patterns in a fixed order, then a default. Odd-numbered patterns need functor
 * z158839 and a nested z158835 term as their first argument; even-numbered patterns need functor
 * z158847. Each pattern binds its arguments by position into a Frame, and after each binding a
 * guard calls the function bound to m58936; a guard that yields only Globals.FALSE or nothing
 * rejects the frame. Every step returns a Flowable of frames, and steps are chained by flatmap
 * through GenericInternalFunction objects whose integer label and captured state come back into
 * call, which dispatches to the next matcher or guard check. The first pattern with a non-empty
 * result wins: its first frame is adjoined to the environment, and the result is either the value
 * of m58874 or the result of calling m58848.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	
	/// <summary>
	/// Closure that the evaluator invokes through apply. It also acts as the DelayedCallInterface
	/// target, so every GenericInternalFunction built below calls back into this object's call
	/// method with its own label.
	/// </summary>
	public class java_util_Timer_schedule : ClosureAtom
	{
		/// <summary>
		/// Only forwards env to ClosureAtom. apply later reads that inherited env as the parent for
		/// argument binding, so all the lookupVariable calls in this class start from the
		/// environment given here.
		/// </summary>
		public java_util_Timer_schedule(Environment env) : base(env)
		{
			
		}

		/// <summary>
		/// Entry point. exp is not read; the result depends only on args, the captured environment
		/// and globals. The arguments are bound under z158819 by MUtils.mmpat, and MatchCases does
		/// the rest on the resulting environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment targs = env;
			// The environment that mmpat returns replaces env in targs. MatchCases reads z158819
			// back from it, so the name used here and the one looked up there must stay the same.
			targs = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
   			return MatchCases(targs, globals);
		}

		/// <summary>
		/// Tries the patterns strictly in order 1 to 8 and stops at the first one whose stream of
		/// frames is not empty. Guards of every earlier pattern that failed have already been
		/// evaluated by then, so any effects of the functions they call happen even when a later
		/// pattern wins. Odd patterns all return the value of m58874, and even patterns all call
		/// m58848.
		/// </summary>
		public Flowable MatchCases(Environment env, Globals globals)
        {
            // lookupVariable returns what mmpat bound. getHead takes only its first value, so any
            // further values in that stream are never matched by any pattern.
            Sexp test = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
            // The assignment inside each if condition keeps the winning pattern's stream for use
            // in that branch's body.
            Flowable matchresult = null;
            // Every pattern starts from the empty PairFrame.nil, so bindings made during a failed
            // pattern never carry over into the next attempt.
            Frame cframe= PairFrame.nil;

            // Each matcher reports failure by returning KStream.theEmptyStream itself, which is
            // exactly what this != test compares against.
            if ((matchresult = MatchPattern1 (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used. getHead returns it, and the
                // cast assumes every element the matchers produce is a Frame. A guard that
                // accepted more than once can put the same frame in the stream several times; the
                // copies after the first are ignored.
                env = env.adjoin((Frame)matchresult.getHead());
                // Odd-numbered patterns return the value bound to m58874 in the extended
                // environment, as it is, without applying it.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874));
            }
            else if ((matchresult = MatchPattern2 (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Even-numbered patterns instead call the function bound to m58848 with the empty
                // argument list Compound.nil and a null expression; that call's result becomes the
                // closure's result.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply((Compound) Compound.nil, null, globals));
            }
            else if ((matchresult = MatchPattern3 (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Pattern 3 gives the same result as pattern 1 and is reached only when pattern 1
                // yields no frame. For example, it is reached when the third argument fails
                // pattern 1's z158937 guard but passes pattern 3's guard, which applies z158945 to
                // m47802.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874));
            }
            else if ((matchresult = MatchPattern4 (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Pattern 4 makes the same call as pattern 2 when pattern 2 failed. The two differ
                // only in the guard on their second argument: pattern 2 compares it with the
                // result of z158937, pattern 4 with z158945 applied to m47802.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply((Compound) Compound.nil, null, globals));
            }
            else if ((matchresult = MatchPattern5 (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Pattern 5 is the three-argument form of the z158839 shape: a head term, then
                // m58916, then z158917, with no fourth m58918 argument.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874));
            }
            else if ((matchresult = MatchPattern6 (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Pattern 6 is the two-argument form of the z158847 shape, binding only m58916 and
                // z158917, and it calls m58848 like patterns 2 and 4.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply((Compound) Compound.nil, null, globals));
            }
            else if ((matchresult = MatchPattern7 (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Pattern 7 differs from pattern 5 only in how it tests its last argument: it
                // compares it with z158945 applied to m47802 instead of with the result of
                // z158937.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874));
            }
            else if ((matchresult = MatchPattern8 (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // Pattern 8 differs from pattern 6 only in guarding its second argument with
                // z158945 applied to m47802.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848).apply((Compound) Compound.nil, null, globals));
            }
            else if ((matchresult = MatchDefault (test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // MatchDefault returns the empty frame it is given. This branch runs when that
                // frame compares unequal to KStream.theEmptyStream, and it then yields
                // Compound.nil.
                env = env.adjoin((Frame)matchresult.getHead());
                return (Compound.nil);
            }

            // Reached only when every pattern, including the default, returned
            // KStream.theEmptyStream. Globals.FALSE is also the value that the guards below treat
            // as a rejection.
            return Globals.FALSE;
        }
	/// <summary>
	/// Default case: binds nothing and hands back the incoming frame, which MatchCases passes as
	/// PairFrame.nil.
	/// </summary>
	public Flowable MatchDefault (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	/// <summary>
	/// Pattern 8: the expression must have functor z158847, and its argument list goes on to
	/// MatchPattern8Args. Patterns 2, 4 and 6 check the same functor and differ only in arity and
	/// guards.
	/// </summary>
	public Flowable MatchPattern8 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp does not carry the given functor.
            // Otherwise the value is treated as a Compound whose cdr is the argument list.
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847);
            if (wfeExp != null)
                return MatchPattern8Args (((Compound)wfeExp).cdr, cframe, env, globals);
            // A functor mismatch is reported as the empty stream, which MatchCases reads as "no
            // match" before it tries the next pattern.
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Binds and guards the first argument. For each frame the guard lets through, the chain
	/// continues via label 35, which call routes to MatchPattern8Arg2 with the remaining list, the
	/// environment and globals captured here.
	/// </summary>
	public Flowable MatchPattern8Args (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails at once, because this pattern needs two arguments.
            if (exp != Compound.nil)
                return FilterPattern8Arg1 (BindPattern8Arg1 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 35, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Last argument of pattern 8: exactly one element must remain here, so together with the step
	/// before it the pattern accepts exactly two arguments. For instance, a three-argument list
	/// leaves two elements at this point and fails the cdr test.
	/// </summary>
	public Flowable MatchPattern8Arg2 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterPattern8Arg2 (BindPattern8Arg2 (exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Runs the guard for the second argument against the frame just built. An empty guard stream
	/// rejects the frame. A singleton stream accepts unless its value is Globals.FALSE. A longer
	/// stream is flatmapped through label 34, which keeps the frame once for each value that is not
	/// FALSE.
	/// </summary>
	public Flowable FilterPattern8Arg2 (Flowable matchresult, Environment env, Globals globals)
        {
            // Short-circuits on an empty result so the guard never runs and the cast to Frame
            // below never receives KStream.theEmptyStream.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            // The guard runs in env extended with the new frame, so the variable just bound is
            // visible to the lookups inside the test.
            guardResult = TestPattern8Arg2 (env.adjoin((Frame)matchresult), globals);
			// Worked case: a guard stream of three values (x, FALSE, y) is not a singleton, so
			// flatmap calls back with label 34 three times. The calls for x and y each return the
			// frame and the call for FALSE returns the empty stream, so the result holds the frame
			// twice.
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 34, matchresult));
            // Callers always receive either KStream.theEmptyStream or a stream made of this same
            // frame; the guard never alters the bindings.
            return guardResult;
    }
	/// <summary>
	/// Guard: calls the function bound to m58936 with two arguments, the value bound to z158917 and
	/// the result of calling z158945 with a one-element list holding the constant m47802. Each
	/// cross with Compound.consFunc conses a value onto the list after it, which builds the
	/// argument lists.
	/// </summary>
	public Flowable TestPattern8Arg2 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m47802).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the raw second argument to z158917 without inspecting it. Any value is accepted here,
	/// and rejection is left to the guard.
	/// </summary>
	public Flowable BindPattern8Arg2 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            // addBinding returns the extended frame, which is reassigned. The incoming frame comes
            // from the previous step, so the earlier m58916 binding is kept.
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Same accept-or-reject rule as FilterPattern8Arg2, applied to the first argument, with label
	/// 33 for a guard that yields several values.
	/// </summary>
	public Flowable FilterPattern8Arg1 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            // At this point the frame holds only m58916, so that is the only binding from this
            // match that the guard can see.
            guardResult = TestPattern8Arg1 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 33, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Tests m58916 by calling m58936 on it and on the result of applying z158945 to the constant
	/// z165557. Every pattern uses this same guard for its m58916 argument.
	/// </summary>
	public Flowable TestPattern8Arg1 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z165557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the first argument of pattern 8 to m58916 in the empty frame that MatchCases started
	/// with.
	/// </summary>
	public Flowable BindPattern8Arg1 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Pattern 7 needs functor z158839 and exactly three arguments: a nested z158835 term, then
	/// values for m58916 and z158917.
	/// </summary>
	public Flowable MatchPattern7 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839);
            if (wfeExp != null)
                return MatchPattern7Args (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// The first argument is matched by structure in MatchPattern7Head rather than bound and
	/// guarded. Each frame it yields continues through label 32 to MatchPattern7Arg2 with the two
	/// remaining arguments.
	/// </summary>
	public Flowable MatchPattern7Args (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchPattern7Head (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 32, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Middle argument: it only needs to exist, since MatchPattern7Arg3 enforces the exact length.
	/// Frames that pass the guard go on through label 31.
	/// </summary>
	public Flowable MatchPattern7Arg2 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern7Arg2 (BindPattern7Arg2 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 31, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Final argument: exactly one element must remain, which makes the total arity three. With
	/// four arguments, this step sees two elements and returns the empty stream.
	/// </summary>
	public Flowable MatchPattern7Arg3 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterPattern7Arg3 (BindPattern7Arg3 (exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Guard check for z158917 in pattern 7. A guard that yields several values is expanded through
	/// label 30.
	/// </summary>
	public Flowable FilterPattern7Arg3 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            // The frame here already holds z158831, m58832 and m58916 from the earlier steps, so
            // all of them are visible while the guard runs.
            guardResult = TestPattern7Arg3 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 30, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Same test as TestPattern8Arg2: m58936 applied to z158917 and to z158945 of the constant
	/// m47802.
	/// </summary>
	public Flowable TestPattern7Arg3 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m47802).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Unconditional binding of the third argument to z158917; only the guard can reject it.
	/// </summary>
	public Flowable BindPattern7Arg3 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for m58916 in pattern 7, with label 29 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern7Arg2 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern7Arg2 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 29, matchresult));
            return guardResult;
    }
	/// <summary>
	/// The shared m58916 guard, comparing through m58936 with z158945 applied to z165557.
	/// </summary>
	public Flowable TestPattern7Arg2 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z165557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Adds m58916 to the frame that MatchPattern7Head produced, keeping its z158831 and m58832
	/// bindings.
	/// </summary>
	public Flowable BindPattern7Arg2 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Matches the nested first argument. It must carry functor z158835 and exactly two arguments,
	/// which are bound without any guard.
	/// </summary>
	public Flowable MatchPattern7Head (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835);
            if (wfeExp != null)
                return MatchPattern7HeadArgs (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Length counts the argument list. With exactly two elements, z158831 and m58832 are bound in
	/// that order. A list of one or three elements returns the empty stream, and the whole pattern
	/// then fails because flatmap over an empty stream yields nothing.
	/// </summary>
	public Flowable MatchPattern7HeadArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable)exp.car)));
// Moves to the second element so that m58832 receives it.
exp = exp.cdr;
cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable)exp.car)));
exp = exp.cdr;
            // The frame itself is returned as the Flowable, a single result for the flatmap in
            // MatchPattern7Args.
            return cframe;
}
            return KStream.theEmptyStream;

    }
	/// <summary>
	/// Pattern 6: functor z158847 with exactly two arguments, bound to m58916 and z158917.
	/// </summary>
	public Flowable MatchPattern6 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847);
            if (wfeExp != null)
                return MatchPattern6Args (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Binds and guards m58916, then continues each surviving frame through label 28 to
	/// MatchPattern6Arg2.
	/// </summary>
	public Flowable MatchPattern6Args (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern6Arg1 (BindPattern6Arg1 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 28, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// The exact-end check makes pattern 6 accept two arguments and no more.
	/// </summary>
	public Flowable MatchPattern6Arg2 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterPattern6Arg2 (BindPattern6Arg2 (exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Guard check for z158917 in pattern 6, with label 27 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern6Arg2 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern6Arg2 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 27, matchresult));
            return guardResult;
    }
	/// <summary>
	/// This z158917 guard uses a different second operand: the result of calling z158937 with no
	/// arguments, instead of z158945 applied to a constant.
	/// </summary>
	public Flowable TestPattern6Arg2 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Adds z158917 to the frame that already holds m58916.
	/// </summary>
	public Flowable BindPattern6Arg2 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for m58916 in pattern 6, with label 26 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern6Arg1 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern6Arg1 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 26, matchresult));
            return guardResult;
    }
	/// <summary>
	/// The shared m58916 guard: m58936 applied to m58916 and to z158945 of the constant z165557.
	/// </summary>
	public Flowable TestPattern6Arg1 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z165557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// First binding of pattern 6, made in the empty frame from MatchCases.
	/// </summary>
	public Flowable BindPattern6Arg1 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Pattern 5: functor z158839 with three arguments, a z158835 head term, m58916 and z158917,
	/// where z158917 is compared with the result of z158937.
	/// </summary>
	public Flowable MatchPattern5 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839);
            if (wfeExp != null)
                return MatchPattern5Args (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// The head term is matched first; each frame it yields goes through label 25 to
	/// MatchPattern5Arg2.
	/// </summary>
	public Flowable MatchPattern5Args (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchPattern5Head (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 25, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Middle argument of pattern 5; frames that pass its guard continue through label 24 to the
	/// last argument.
	/// </summary>
	public Flowable MatchPattern5Arg2 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern5Arg2 (BindPattern5Arg2 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 24, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Exactly one element must be left, so pattern 5 accepts three arguments only.
	/// </summary>
	public Flowable MatchPattern5Arg3 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterPattern5Arg3 (BindPattern5Arg3 (exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Guard check for z158917 in pattern 5, with label 23 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern5Arg3 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern5Arg3 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 23, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares z158917 through m58936 with the result of calling z158937 with the empty list.
	/// </summary>
	public Flowable TestPattern5Arg3 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the last argument of pattern 5 to z158917.
	/// </summary>
	public Flowable BindPattern5Arg3 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for m58916 in pattern 5, with label 22 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern5Arg2 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern5Arg2 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 22, matchresult));
            return guardResult;
    }
	/// <summary>
	/// The shared m58916 guard, using z158945 applied to z165557.
	/// </summary>
	public Flowable TestPattern5Arg2 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z165557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Adds m58916 on top of the two head bindings.
	/// </summary>
	public Flowable BindPattern5Arg2 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Head matcher for pattern 5, identical in shape to those of patterns 1, 3 and 7.
	/// </summary>
	public Flowable MatchPattern5Head (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835);
            if (wfeExp != null)
                return MatchPattern5HeadArgs (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Binds z158831 and m58832 from a two-element head argument list; any other length fails the
	/// pattern.
	/// </summary>
	public Flowable MatchPattern5HeadArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable)exp.car)));
exp = exp.cdr;
            return cframe;
}
            return KStream.theEmptyStream;

    }
	/// <summary>
	/// Pattern 4: functor z158847 with three arguments bound to m58916, z158917 and m58918.
	/// </summary>
	public Flowable MatchPattern4 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847);
            if (wfeExp != null)
                return MatchPattern4Args (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Binds and guards m58916, then continues through label 21 to MatchPattern4Arg2.
	/// </summary>
	public Flowable MatchPattern4Args (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern4Arg1 (BindPattern4Arg1 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 21, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Second argument of pattern 4; frames that pass continue through label 20 to the last
	/// argument.
	/// </summary>
	public Flowable MatchPattern4Arg2 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern4Arg2 (BindPattern4Arg2 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 20, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// The exact-end check fixes the arity of pattern 4 at three.
	/// </summary>
	public Flowable MatchPattern4Arg3 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterPattern4Arg3 (BindPattern4Arg3 (exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Guard check for m58918 in pattern 4, with label 19 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern4Arg3 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern4Arg3 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 19, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares m58918 through m58936 with the result of calling z158937 with no arguments.
	/// </summary>
	public Flowable TestPattern4Arg3 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the last argument to m58918; the frame now holds all three bindings of this pattern.
	/// </summary>
	public Flowable BindPattern4Arg3 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for z158917 in pattern 4, with label 18 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern4Arg2 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern4Arg2 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 18, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares z158917 with z158945 applied to m47802; this is the guard that sets pattern 4 apart
	/// from pattern 2.
	/// </summary>
	public Flowable TestPattern4Arg2 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m47802).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Adds z158917 to the frame holding m58916.
	/// </summary>
	public Flowable BindPattern4Arg2 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for m58916 in pattern 4, with label 17 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern4Arg1 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern4Arg1 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 17, matchresult));
            return guardResult;
    }
	/// <summary>
	/// The shared m58916 guard, using z158945 applied to z165557.
	/// </summary>
	public Flowable TestPattern4Arg1 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z165557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// First binding of pattern 4, made in the empty frame.
	/// </summary>
	public Flowable BindPattern4Arg1 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Pattern 3: functor z158839 with four arguments: a z158835 head term, then m58916, z158917
	/// and m58918.
	/// </summary>
	public Flowable MatchPattern3 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839);
            if (wfeExp != null)
                return MatchPattern3Args (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Head first; each head frame continues through label 16 to MatchPattern3Arg2 with the three
	/// remaining arguments.
	/// </summary>
	public Flowable MatchPattern3Args (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchPattern3Head (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 16, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Second argument of pattern 3; frames that pass continue through label 15.
	/// </summary>
	public Flowable MatchPattern3Arg2 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern3Arg2 (BindPattern3Arg2 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 15, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Third argument of pattern 3; frames that pass continue through label 14 to the final
	/// argument.
	/// </summary>
	public Flowable MatchPattern3Arg3 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern3Arg3 (BindPattern3Arg3 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 14, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Exactly one element must remain here, so pattern 3 accepts four arguments and no other
	/// count.
	/// </summary>
	public Flowable MatchPattern3Arg4 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterPattern3Arg4 (BindPattern3Arg4 (exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Guard check for m58918 in pattern 3, with label 13 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern3Arg4 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern3Arg4 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 13, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares m58918 with the result of calling z158937.
	/// </summary>
	public Flowable TestPattern3Arg4 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the fourth argument to m58918.
	/// </summary>
	public Flowable BindPattern3Arg4 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for z158917 in pattern 3, with label 12 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern3Arg3 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern3Arg3 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 12, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares z158917 with z158945 applied to m47802, where pattern 1 instead uses z158937.
	/// </summary>
	public Flowable TestPattern3Arg3 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m47802).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the third argument to z158917.
	/// </summary>
	public Flowable BindPattern3Arg3 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for m58916 in pattern 3, with label 11 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern3Arg2 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern3Arg2 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 11, matchresult));
            return guardResult;
    }
	/// <summary>
	/// The shared m58916 guard, using z158945 applied to z165557.
	/// </summary>
	public Flowable TestPattern3Arg2 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z165557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Adds m58916 to the frame that the head matcher returned.
	/// </summary>
	public Flowable BindPattern3Arg2 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Head matcher for pattern 3; it needs functor z158835 on the first argument.
	/// </summary>
	public Flowable MatchPattern3Head (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835);
            if (wfeExp != null)
                return MatchPattern3HeadArgs (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Binds z158831 and m58832 when the head has exactly two arguments; otherwise pattern 3 fails
	/// before any guard runs.
	/// </summary>
	public Flowable MatchPattern3HeadArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable)exp.car)));
exp = exp.cdr;
            return cframe;
}
            return KStream.theEmptyStream;

    }
	/// <summary>
	/// Pattern 2: functor z158847 with three arguments bound to m58916, z158917 and m58918.
	/// </summary>
	public Flowable MatchPattern2 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847);
            if (wfeExp != null)
                return MatchPattern2Args (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Binds and guards m58916, then continues through label 10 to MatchPattern2Arg2.
	/// </summary>
	public Flowable MatchPattern2Args (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern2Arg1 (BindPattern2Arg1 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 10, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Second argument of pattern 2; frames that pass continue through label 9 to the last
	/// argument.
	/// </summary>
	public Flowable MatchPattern2Arg2 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern2Arg2 (BindPattern2Arg2 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 9, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Exactly one element must remain, so pattern 2 accepts three arguments only.
	/// </summary>
	public Flowable MatchPattern2Arg3 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterPattern2Arg3 (BindPattern2Arg3 (exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Guard check for m58918 in pattern 2, with label 8 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern2Arg3 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern2Arg3 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 8, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares m58918 with the result of calling z158937.
	/// </summary>
	public Flowable TestPattern2Arg3 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the third argument to m58918.
	/// </summary>
	public Flowable BindPattern2Arg3 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for z158917 in pattern 2, with label 7 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern2Arg2 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern2Arg2 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 7, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares z158917 with the result of calling z158937, where pattern 4 uses z158945 applied to
	/// m47802.
	/// </summary>
	public Flowable TestPattern2Arg2 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Adds z158917 to the frame holding m58916.
	/// </summary>
	public Flowable BindPattern2Arg2 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for m58916 in pattern 2, with label 6 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern2Arg1 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern2Arg1 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 6, matchresult));
            return guardResult;
    }
	/// <summary>
	/// The shared m58916 guard, using z158945 applied to z165557.
	/// </summary>
	public Flowable TestPattern2Arg1 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z165557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// First binding of pattern 2, made in the empty frame from MatchCases.
	/// </summary>
	public Flowable BindPattern2Arg1 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Pattern 1: functor z158839 with four arguments. It needs a z158835 head, then m58916, then
	/// z158917 and m58918, both compared with the result of z158937.
	/// </summary>
	public Flowable MatchPattern1 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839);
            if (wfeExp != null)
                return MatchPattern1Args (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Example: for arguments (h, a, b, c), MatchPattern1Head binds h's two elements. Label 5 sends
	/// (a, b, c) to MatchPattern1Arg2, label 4 sends (b, c) to MatchPattern1Arg3, and label 3 sends
	/// (c) to MatchPattern1Arg4, which accepts because its cdr is Compound.nil.
	/// </summary>
	public Flowable MatchPattern1Args (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return MatchPattern1Head (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 5, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Second argument of pattern 1; each surviving frame continues through label 4.
	/// </summary>
	public Flowable MatchPattern1Arg2 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern1Arg2 (BindPattern1Arg2 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 4, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Third argument of pattern 1; each surviving frame continues through label 3.
	/// </summary>
	public Flowable MatchPattern1Arg3 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return FilterPattern1Arg3 (BindPattern1Arg3 (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3, exp.cdr, env, globals));
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// The final step requires a single remaining element, fixing the arity of pattern 1 at four.
	/// </summary>
	public Flowable MatchPattern1Arg4 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterPattern1Arg4 (BindPattern1Arg4 (exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
    }
	/// <summary>
	/// Guard check for m58918 in pattern 1, with label 2 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern1Arg4 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern1Arg4 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares m58918 with the result of calling z158937 with no arguments.
	/// </summary>
	public Flowable TestPattern1Arg4 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the fourth argument to m58918.
	/// </summary>
	public Flowable BindPattern1Arg4 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for z158917 in pattern 1, with label 1 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern1Arg3 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern1Arg3 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, matchresult));
            return guardResult;
    }
	/// <summary>
	/// Compares z158917 with the result of calling z158937; pattern 3 differs from this one only in
	/// this guard.
	/// </summary>
	public Flowable TestPattern1Arg3 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158937).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Binds the third argument to z158917.
	/// </summary>
	public Flowable BindPattern1Arg3 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Guard check for m58916 in pattern 1, with label 0 for a multi-valued guard result.
	/// </summary>
	public Flowable FilterPattern1Arg2 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable guardResult = null;
            guardResult = TestPattern1Arg2 (env.adjoin((Frame)matchresult), globals);
			if (guardResult == KStream.theEmptyStream)
	        	guardResult = KStream.theEmptyStream;
	    	else if (guardResult.isSingletonStream())
				if (guardResult != Globals.FALSE)
		    		guardResult = matchresult;
				else
		    		guardResult = KStream.theEmptyStream;
			else
				guardResult = guardResult.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, matchresult));
            return guardResult;
    }
	/// <summary>
	/// The shared m58916 guard, using z158945 applied to z165557.
	/// </summary>
	public Flowable TestPattern1Arg2 (Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158945).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z165557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	/// <summary>
	/// Adds m58916 to the frame holding the head's two bindings.
	/// </summary>
	public Flowable BindPattern1Arg2 (Sexp exp, Frame cframe, Environment env, Globals globals)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, (Flowable)exp)));
            return cframe;
    }
	/// <summary>
	/// Head matcher for pattern 1, the first matcher MatchCases ever calls.
	/// </summary>
	public Flowable MatchPattern1Head (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835);
            if (wfeExp != null)
                return MatchPattern1HeadArgs (((Compound)wfeExp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;            
	}
	/// <summary>
	/// Binds z158831 then m58832 from a two-element head; any other length returns the empty stream
	/// and pattern 1 fails.
	/// </summary>
	public Flowable MatchPattern1HeadArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
            cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, (Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, (Flowable)exp.car)));
exp = exp.cdr;
            return cframe;
}
            return KStream.theEmptyStream;

    }
		/// <summary>
		/// Callback for every GenericInternalFunction made in this class. In guard labels, arg is
		/// one value from a guard stream and state[0] is the frame under test. In argument labels,
		/// arg is a frame from the previous step, and state holds the remaining argument list, the
		/// environment and globals, in that order.
		/// </summary>
		public override Flowable call (int label, Object[] state, Sexp arg)
		{
			Flowable value_ = null;
			switch (label)
			{
				// Labels 0, 1 and 2 are the guards of pattern 1's arguments 2, 3 and 4. A value
				// other than FALSE keeps the frame, while FALSE returns the empty stream, to which
				// flatmap adds nothing.
				case 0: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 1: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 2: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Labels 3 to 5 advance pattern 1: label 5 runs after the head and goes to
				// argument 2, label 4 goes to argument 3, and label 3 goes to argument 4.
				case 3: 
					value_ = MatchPattern1Arg4((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4: 
					value_ = MatchPattern1Arg3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5: 
					value_ = MatchPattern1Arg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 6, 7 and 8 are the guards of pattern 2's arguments 1, 2 and 3.
				case 6: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 7: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 8: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Labels 10 and 9 advance pattern 2, to its second and then its third argument.
				case 9: 
					value_ = MatchPattern2Arg3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10: 
					value_ = MatchPattern2Arg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 11, 12 and 13 are the guards of pattern 3's arguments 2, 3 and 4.
				case 11: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 12: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 13: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Labels 16, 15 and 14 advance pattern 3 from the head through to its fourth
				// argument.
				case 14: 
					value_ = MatchPattern3Arg4((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 15: 
					value_ = MatchPattern3Arg3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 16: 
					value_ = MatchPattern3Arg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 17, 18 and 19 are the guards of pattern 4's three arguments.
				case 17: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 18: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 19: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Labels 21 and 20 advance pattern 4, to its second and then its third argument.
				case 20: 
					value_ = MatchPattern4Arg3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 21: 
					value_ = MatchPattern4Arg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 22 and 23 are the guards of pattern 5's arguments 2 and 3.
				case 22: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 23: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Labels 25 and 24 advance pattern 5 from the head to its second and third
				// arguments.
				case 24: 
					value_ = MatchPattern5Arg3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 25: 
					value_ = MatchPattern5Arg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 26 and 27 are the guards of pattern 6's two arguments.
				case 26: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 27: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Label 28 is the single step that advances pattern 6, to its second argument.
				case 28: 
					value_ = MatchPattern6Arg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 29 and 30 are the guards of pattern 7's arguments 2 and 3.
				case 29: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 30: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Labels 32 and 31 advance pattern 7 from the head to its second and third
				// arguments.
				case 31: 
					value_ = MatchPattern7Arg3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 32: 
					value_ = MatchPattern7Arg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Labels 33 and 34 are the guards of pattern 8's two arguments.
				case 33: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 34: 
					if (arg != Globals.FALSE)
						value_ = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Label 35 advances pattern 8 to its second argument.
				case 35: 
					value_ = MatchPattern8Arg2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				// Any other label leaves value_ null, and that null is returned. The labels
				// created in this class are 0 to 35, so a new label needs a matching case here.
				default: 
					break;
				}
			// Guard cases that reject have already returned KStream.theEmptyStream; every other
			// case returns the value it chose.
			return value_;
		}
	}
}
