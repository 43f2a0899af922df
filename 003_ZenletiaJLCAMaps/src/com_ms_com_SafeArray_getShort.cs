/*
 * Binds the call arguments against the pattern symbol m13096 through MUtils.mmpat, reads the
 * expression bound there, and rewrites it according to which of five patterns it matches. Each
 * pattern is a chain of small matcher methods that pass a functor check for one symbol, test the
 * argument count and add bindings to a frame, or return KStream.theEmptyStream on failure. Two
 * chains continue through flatmap into the call dispatcher. z117821 tries the patterns in a fixed
 * order, adjoins the first frame that matches to the environment and builds the result by applying
 * callables looked up there to lists assembled with cross and Compound.consFunc.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	///<summary>
	///Defines the @callable com-ms-com-SafeArray-getShort whose signature is 
	///( com-ms-com-SafeArray-getShort com::ms::com::SafeArray getShort ( ) -> short )
	///</summary>
	public class com_ms_com_SafeArray_getShort: ClosureAtom
	{
	/// <summary>
	/// Keeps env as the closure's environment; apply matches arguments inside it through this.env.
	/// </summary>
	public com_ms_com_SafeArray_getShort(Environment env):base(env) {}
	/// <summary>
	/// Matches args against m13096 with MUtils.mmpat in the closure's own environment and passes
	/// the resulting environment to z117821; the exp parameter is not read.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env = null;
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, this.env);
		return z117821(env, globals);
	}
	/// <summary>
	/// Runs the five pattern tests in order and returns the first branch whose matcher does not
	/// yield KStream.theEmptyStream.
	/// </summary>
	public Flowable z117821(Environment env, Globals globals)
	{
		// getHead takes the first element of the value bound to m13096, so the matchers work on
		// one expression.
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
		Flowable bindings = null;
		// Each matcher call below starts from this same frame, which is never reassigned in this
		// method.
		Frame cframe = PairFrame.nil;
		// Branch one accepts (m13122 (z113161 a b) c d). m17824 binds m13158=a and m13108=b, and
		// m17822, reached through call with label 0, binds z113109=c and m13110=d.
		if((bindings = m17826(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
			// Adjoining the matched frame makes the bound names visible to the lookups on the next
			// line.
			env = env.adjoin((Frame)bindings.getHead());
			// Applies z113127 to a two-item list: the result of z117827 with no arguments, and
			// m13124 applied to m13164(z113129(m13158), constant m16828) and
			// m13126(z113129(z113109), z113129(m13110)).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z117827).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		else
			if((bindings = z117829(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Branch two accepts (z113167 c d) with exactly two arguments, which m17828 binds
				// to z113109 and m13110.
				env = env.adjoin((Frame)bindings.getHead());
				// Applies m13168 to a five-item list: Globals.FALSE, z113169 of the m13170 and
				// m13264 results, constant m16828, m13172 of two z113173 items, and m13100 of
				// constant m4976. The two z113173 items differ only in the value handed to
				// MUtils.theexecuting, which is z113109 in the first and m13110 in the second.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting((new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting((new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Flowable)null, globals);
			}
			else
				if((bindings = m17834(expr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Branch three accepts (m13122 (z113161 a b) e) with one trailing argument,
					// which m17830 binds to m13132. Branch one cannot take this form, because
					// m17822 needs two trailing arguments.
					env = env.adjoin((Frame)bindings.getHead());
					// Same shape as branch one, except m13126 receives only z113129(m13132).
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z117827).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
				}
				else
					if((bindings = m17836(expr, cframe, env, globals)) != KStream.theEmptyStream)
					{
						// Branch four accepts (z113167 e) with one argument bound to m13132.
						// Branch two needs two arguments, so the two branches never overlap.
						env = env.adjoin((Frame)bindings.getHead());
						// Same shape as branch two, except m13172 receives a single z113173 item
						// built from m13132.
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting((new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply((Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))))), (Flowable)null, globals);
					}
					else
						if((bindings = z117837(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
						{
							// z117837 hands back the frame it is given, so this branch adds no
							// bindings and returns Compound.nil whenever that frame differs from
							// KStream.theEmptyStream.
							env = env.adjoin((Frame)bindings.getHead());
							return Compound.nil;
						}
						else
							return Globals.FALSE;
	}

	/// <summary>
	/// The result depends only on cframe. The expression, environment and globals are ignored.
	/// </summary>
	public Flowable z117837(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
	/// <summary>
	/// Matcher for branch four. When exp passes the functor check for z113167, its argument list
	/// goes to z117835. Otherwise it yields no match.
	/// </summary>
	public Flowable m17836(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return z117835(((Compound)exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Needs exactly one argument: nil fails the first test and two or more fail the cdr test. For
	/// example, (e) binds m13132 to e.
	/// </summary>
	public Flowable z117835(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable)(exp.car)));
		return cframe;
		}
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Matcher for branch three. It uses the same functor check for m13122 as m17826, then hands
	/// the arguments to z117833.
	/// </summary>
	public Flowable m17834(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return z117833(((Compound)exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the first argument with m17832, then flatmaps each resulting frame through call with
	/// label 1, which runs m17830 on the remaining arguments. The state array is packed as exp.cdr,
	/// env, globals, the order in which call unpacks it.
	/// </summary>
	public Flowable z117833(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp != Compound.nil)
		{ Flowable bindings = m17832(exp.car, cframe, env, globals); com_ms_com_SafeArray_getShort self = this; int label = 1; object[] state = new object[] {exp.cdr, env, globals}; return bindings.flatmap(new GenericInternalFunction(self, label, state)); }
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Reached only through call with label 1, with cframe already holding m13158 and m13108. It
	/// accepts exactly one remaining argument and binds it to m13132.
	/// </summary>
	public Flowable m17830(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable)(exp.car)));
		return cframe;
		}
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Checks that the first argument of a m13122 form has functor z113161, then passes that form's
	/// arguments to z117831.
	/// </summary>
	public Flowable m17832(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return z117831(((Compound)exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Length 2 rejects nil as well as longer lists. For example, (a b) binds m13158=a and then
	/// m13108=b, each addBinding result replacing cframe.
	/// </summary>
	public Flowable z117831(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp.Length() == 2)
		{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable)(exp.car)));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable)(exp.car)));
		exp = exp.cdr;
		return cframe;
		}
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Matcher for branch two. It uses the same z113167 functor check as m17836 but sends the
	/// arguments to the two-argument binder m17828.
	/// </summary>
	public Flowable z117829(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return m17828(((Compound)exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the first of exactly two arguments to z113109 and the second to m13110; any other
	/// count yields KStream.theEmptyStream.
	/// </summary>
	public Flowable m17828(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp.Length() == 2)
		{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable)(exp.car)));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable)(exp.car)));
		exp = exp.cdr;
		return cframe;
		}
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Matcher for branch one. A form with functor m13122 has its arguments passed to z117825.
	/// </summary>
	public Flowable m17826(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return z117825(((Compound)exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same structure as z117833, but label 0 routes each frame to m17822, which requires two
	/// trailing arguments instead of one.
	/// </summary>
	public Flowable z117825(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp != Compound.nil)
		{ Flowable bindings = m17824(exp.car, cframe, env, globals); com_ms_com_SafeArray_getShort self = this; int label = 0; object[] state = new object[] {exp.cdr, env, globals}; return bindings.flatmap(new GenericInternalFunction(self, label, state)); }
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Reached only through call with label 0. It extends the frame from m17824 by binding the two
	/// trailing arguments to z113109 and m13110; for (c d), that gives z113109=c and m13110=d.
	/// </summary>
	public Flowable m17822(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp.Length() == 2)
		{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable)(exp.car)));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable)(exp.car)));
		exp = exp.cdr;
		return cframe;
		}
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same check as m17832, feeding z117823, which repeats z117831's two-argument binding.
	/// </summary>
	public Flowable m17824(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return z117823(((Compound)exp).cdr, cframe, env, globals);
		else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds m13158 and m13108 from exactly two arguments, so (z113161 a) or (z113161 a b c) ends
	/// branch one at this step.
	/// </summary>
	public Flowable z117823(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp.Length() == 2)
		{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable)(exp.car)));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable)(exp.car)));
		exp = exp.cdr;
		return cframe;
		}
		else
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Continuation target for the flatmap calls: state carries the remaining arguments,
	/// environment and globals, and arg is one frame produced by the first-argument matcher.
	/// </summary>
	public override Flowable call(int label,object [] state, Sexp arg)
	{
		Flowable __result = null;
		// Label 0 comes from z117825 and label 1 from z117833. Any other label leaves __result
		// null.
		switch(label)
		{
		case 0: __result = m17822((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
		case 1: __result = m17830((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
		}
		return __result;
	}
	}
}
