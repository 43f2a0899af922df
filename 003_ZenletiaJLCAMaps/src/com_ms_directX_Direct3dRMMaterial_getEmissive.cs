/*
 * Builds a behaviour expression for a call by matching the call's arguments against patterns.
 * apply binds the argument list into an environment, and bhelp_1_241333 tries three patterns on it
 * in order, returning the expression built for the first one that matches. Each pattern is a chain
 * of SplitT_* matchers that check a functor, check the argument count and bind the pieces into a
 * frame, returning KStream.theEmptyStream on failure. The first pattern is matched in two stages
 * that resume through call with label 0, and its result stream is finished by ifmethod with label
 * 31 or 32. The builders in bhelp_1_241333 and ifmethod read back exactly the names the matchers
 * bind.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
/// <summary>
/// Generated from the equivalent class representing a COMMETHOD declaration.
///
/// Can be used to emulate JVM symbolic evaluations of foreign methods 
/// invokations by providing a specific behaviour.
/// </summary>
public class com_ms_directX_Direct3dRMMaterial_getEmissive : ClosureAtom
{
	/// <summary>
	/// The environment passed here is the env that apply later hands to MUtils.mmpat together with
	/// the arguments.
	/// </summary>
	public com_ms_directX_Direct3dRMMaterial_getEmissive(Environment env) : base(env) {
	}
	/// <summary>
	/// Returns the behaviour as a FOLa expression.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {

		Environment frame1 = null;
		// MUtils.mmpat gets the arguments under the symbol m27814. bhelp_1_241333 reads them back
		// by looking up m27814 in the returned environment, so both places must use the same
		// symbol.
		frame1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814, args, env);
		// exp is not used; the result comes only from matching the bound arguments.
		return bhelp_1_241333(frame1,globals);
	}   

	/// <summary>
	/// Tries three patterns in order and returns what the first successful one builds. Each success
	/// adjoins its frame to env before building.
	/// </summary>
	public Flowable bhelp_1_241333(Environment env, Globals globals) {

		// Only the head of the value bound to m27814 is matched against the patterns.
		Sexp expression1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814).getHead();
		
		Flowable ret = null;
		// cframe is the empty starting frame for all three attempts. Each matcher reassigns only
		// its own parameter copy, so a failed attempt leaves no bindings behind for the next one.
		Frame cframe = PairFrame.nil;
        
		// The cast to object makes this a reference comparison with the shared empty stream, which
		// is how every matcher here reports failure. This is the first pattern: a z127835 compound
		// whose first argument is an m27830 compound of exactly two elements, followed by exactly
		// three more. For example, (z127835 (m27830 a b) c d e) binds m27826=a, z127827=b,
		// z127831=c, m27832=d, z127863=e.
		if ((object)(ret = SplitT_l_s__sd52_240403(expression1,cframe, env, globals)) != KStream.theEmptyStream)
		{
			// Adjoining the matched frame lets the lookupVariable calls in the builder below see
			// the bound pieces.
			env = env.adjoin((Frame)ret.getHead());
			// Applies m29582 to a two-element list: the m27826 value and the result of calling
			// z129583 with no arguments. The resulting stream is flatmapped through an
			// ifinternalfunction that holds labels 32 and 31 and this environment, which passes
			// control to ifmethod to build the final expression.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m29582).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129583).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(32,31,this,env,globals));
        }
		// This is the second pattern: a z127843 compound with exactly three arguments, bound in
		// order to z127831, m27832 and z127863. Four arguments give Length() 4, so the branch
		// fails.
		if ((object)(ret = SplitT_l_s__sd52_239883(expression1,cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)ret.getHead());
			// Applies m27844 to a five-element list: Globals.FALSE, z127845 over the nullary
			// m27846 and z127847 results, the constant z131253, an m27848 call, and m27818 applied
			// to the constant m7352. The m27848 call gets three z127849 terms, one for each bound
			// name in the order z127831, m27832, z127863. Each term is m27886(), then z127851 of
			// MUtils.theexecuting over a one-element m27852 compound and that value, then
			// m27870().
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27844).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127845).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27846).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127847).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z131253).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27848).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27870).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27870).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27870).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m7352).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
        }
        // The third pattern binds nothing and accepts any expression, so reaching it returns
        // Compound.nil. It must stay after the other two, or they would never be tried.
        if ((object)(ret = SplitT_l_s__sd52m32_239883(expression1,cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)ret.getHead());
			return Compound.nil;
        }
		return Globals.FALSE;
	}



	/// <summary>
	/// Accepts any expression: it ignores expr and returns the incoming frame with no bindings
	/// added.
	/// </summary>
	public Flowable SplitT_l_s__sd52m32_239883(Sexp expr,Frame cframe,Environment env, Globals globals) {
		
		
		return cframe;
	}
	/// <summary>
	/// Checks the functor z127843 with WfeHelper.wfeFunctorCheckExpression; a null result is
	/// treated as a mismatch. On a match, the argument list (the cdr) goes to the three-element
	/// binder.
	/// </summary>
	public Flowable SplitT_l_s__sd52_239883(Sexp exp , Frame cframe, 
		Environment env, Globals globals) {
		if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127843)) == null)) return SplitT_l_s__sd81m34_239883(((Compound) exp).cdr, cframe,env,globals);
		return KStream.theEmptyStream;
	}

	public Flowable SplitT_l_s__sd81m34_239883(Compound exp,Frame cframe,Environment env,
                               Globals globals) {
		// Binds exactly three elements; any other length, including an empty list, returns the
		// empty stream. For example, (c d e) gives z127831=c, m27832=d, z127863=e.
		if (exp.Length() == 3)
		{
			// Each addBinding result is reassigned to cframe, so the returned frame carries all
			// three bindings on top of the caller's.
			cframe = cframe
					.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831, exp.car));
			exp = exp.cdr;
			cframe = cframe
					.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832, exp.car));
			exp = exp.cdr;
			cframe = cframe
					.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863, exp.car));
			exp = exp.cdr;
			return cframe;

		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Binds the same three names as SplitT_l_s__sd81m34_239883, so the builders read the trailing
	/// elements the same way on either route. Reached through call label 0, with the frame already
	/// holding the m27826 and z127827 bindings from the head.
	/// </summary>
	public Flowable SplitT_l_s__sd81_239883(Compound exp , Frame cframe, 
		Environment env, Globals globals) {
		if (exp.Length() == 3)
		{
			cframe = cframe
					.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831, exp.car));
			exp = exp.cdr;
			cframe = cframe
					.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832, exp.car));
			exp = exp.cdr;
			cframe = cframe
					.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863, exp.car));
			exp = exp.cdr;
			return cframe;

		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Matches the head of the first pattern's arguments: an m27830 compound, whose own arguments
	/// go to the two-element binder.
	/// </summary>
	public Flowable SplitT_l_s__sd52m33_240403(Sexp exp,Frame cframe,Environment env, Globals globals) {
		if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27830)) == null)) return SplitT_l_s__sd81m35_240403(((Compound) exp).cdr, cframe,env,globals);
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Entry to the first pattern: checks the functor z127835 and hands the whole argument list to
	/// SplitT_l_s__sd81_240403, which splits it into head and tail.
	/// </summary>
	public Flowable SplitT_l_s__sd52_240403(Sexp exp , Frame cframe, 
		Environment env, Globals globals) {
		if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127835)) == null)) return SplitT_l_s__sd81_240403(((Compound) exp).cdr, cframe,env,globals);
		return KStream.theEmptyStream;
	}

	public Flowable SplitT_l_s__sd81m35_240403(Compound exp,Frame cframe,Environment env,
			Globals globals) {
		// Binds exactly two elements: the first to m27826 and the second to z127827. (a b)
		// matches; (a) and (a b c) return the empty stream.
		if (exp.Length() == 2)
		{
			cframe = cframe
					.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826, exp.car));
			exp = exp.cdr;
			cframe = cframe
					.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127827, exp.car));
			exp = exp.cdr;
			return cframe;

		}
		return KStream.theEmptyStream;
	}

	public Flowable SplitT_l_s__sd81_240403(Compound exp , Frame cframe, 
		Environment env, Globals globals) {
		// An empty argument list has no head to match, so it fails at once.
		if (exp != Compound.nil)
		{
			// Matches the head, then flatmaps each resulting frame through a
			// GenericInternalFunction with label 0. Its state array holds the tail, env and
			// globals in the order call unpacks them, so the tail is matched with the head's
			// bindings already in the frame.
			return SplitT_l_s__sd52m33_240403(exp.car, cframe,env,globals).flatmap(new GenericInternalFunction(this,0, new object[]{exp.cdr,env,globals}));
        }
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation entry for GenericInternalFunction. arg is the frame produced by matching the
	/// head, and state comes from the array built in SplitT_l_s__sd81_240403.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable ret = null;
		switch (label)
		{
			
        	// Label 0 resumes the first pattern on the remaining list; any other label leaves ret
        	// null.
        	case 0 :  ret = SplitT_l_s__sd81_239883((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);    break;
			
		}
		return ret;
	}	

	/// <summary>
	/// Completes the first branch of bhelp_1_241333. The ifinternalfunction that calls it was built
	/// with the adjoined environment, which is where the five bound names live.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env, Globals globals)
	{
		Flowable ret = null;
		switch (label)
		{
		// Label 31 applies m27836 to two items. The first is z127837 over m27838 of the m27826
		// value, together with the constant z131253. The second is m27840 over three z129105
		// terms, one per bound name z127831, m27832, z127863. Each term wraps z130147 of
		// m27818(z11989) and z129147, where z129147 pairs m27838 of that value with m27840(m5032).
		case 31:  ret = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27836).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127837).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z131253).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
                  break;
		// Label 32 has the same outer shape with two differences. The first item is z127837 over
		// m27818 of the constant z126659, together with z131253. Each per-name term drops the
		// z129147 wrapper and passes m27838 of the bound value straight to z130147 beside
		// m27818(z11989). The m27826 binding is not read here.
		case 32:  ret = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27836).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127837).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z126659).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z131253).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
                            break;
		}
		
		// Labels other than 31 and 32 return null.
		return ret;
	}
}
}
