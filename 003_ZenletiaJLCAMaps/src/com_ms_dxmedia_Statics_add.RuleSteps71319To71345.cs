/*
 * Matches rule-clause expressions against a fixed shape and yields streams of binding frames, with
 * the empty stream serving as failure throughout. Each matcher checks the head functor with
 * WfeHelper, then walks the argument list and adds bindings to the frame passed in as cframe.
 * Guard steps adjoin a candidate frame to the environment and evaluate a condition. They pass the
 * frame on only when the condition does not come back as Globals.FALSE. List walks flatmap
 * numbered GenericInternalFunction continuations, which carry the remaining elements, env and
 * globals, over each match result. z171345 reads variables that these frames bind and builds the
 * output term.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_add:ClosureAtom
	{
		/// <summary>
		/// Runs two calls for their effects, then builds and returns a result. The order matters
		/// because forceAllSolutions drains each stream before the return expression is evaluated.
		/// </summary>
		public Flowable z171345(Environment env, Globals globals)
		{
			// Applies m66816 to a one-element argument list holding the value of z166817, built by
			// consing it onto Compound.nil. The solutions are forced and discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies z166795 to the value bound to z166775, which z171331 binds, then passes that
			// result to m66818, again draining every solution only for its effects.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds m66766's two arguments. The first starts from m66732 applied to z166821's
			// result, then goes through three nested z166731 calls that pair the previous term
			// with m66822, then z166823, then m71346. The second is m66768 applied to z166795 of
			// the values bound to m67124 and z167125.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71346.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry matcher that fails with the empty stream unless the expression has functor m66754;
		/// otherwise it matches the argument list.
		/// </summary>
		public Flowable m71344(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns null on mismatch and otherwise a non-null expression, which is
			// treated as a Compound so its cdr skips the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z171343(((Compound)(System.Object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with m71332 and flatmaps continuation 24, carrying the rest
		/// of the list, over each resulting frame. An empty list fails.
		/// </summary>
		public Flowable z171343(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m71332(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first list element to m67124 and keeps the frame only if the z171335 guard
		/// allows it. It then flatmaps continuation 23 over the rest of the list.
		/// </summary>
		public Flowable m71330(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m71338(m71336(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one remaining element: for (x) it binds x to z167125 and runs the
		/// z171339 guard, while () or (x y) fail.
		/// </summary>
		public Flowable z171333(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m71342(m71340(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter that evaluates z171339 with the match frame adjoined to env.
		/// </summary>
		public Flowable m71342(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable resflow = null;
				resflow = z171339(env.adjoin((Frame)(System.Object)matchresult), globals);
				// An empty condition result fails, and a single value identical to Globals.FALSE
				// fails. Any other single value passes the original frame through unchanged.
				// Several values are handed, with the frame, to continuation 22.
				if (resflow == KStream.theEmptyStream)
					resflow = KStream.theEmptyStream;
				else if (resflow.isSingletonStream())
					if (resflow != Globals.FALSE)
						resflow = matchresult;
					else
						resflow = KStream.theEmptyStream;
				else
					resflow = resflow.flatmap(new GenericInternalFunction(this, 22, new object[] { matchresult }));
				return resflow;
			}
		}
		
		/// <summary>
		/// Condition for z171333 that applies m66744 to the value bound to z167125 together with
		/// z166745 applied to the constant m71334.
		/// </summary>
		public Flowable z171339(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds a binding of the element to z167125 onto the incoming frame and returns the
		/// extended frame as the match result.
		/// </summary>
		public Flowable m71340(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard shape as m71342, but it evaluates z171335 and uses continuation 21 when the
		/// condition yields several values.
		/// </summary>
		public Flowable m71338(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable resflow = null;
				resflow = z171335(env.adjoin((Frame)(System.Object)matchresult), globals);
				if (resflow == KStream.theEmptyStream)
					resflow = KStream.theEmptyStream;
				else if (resflow.isSingletonStream())
					if (resflow != Globals.FALSE)
						resflow = matchresult;
					else
						resflow = KStream.theEmptyStream;
				else
					resflow = resflow.flatmap(new GenericInternalFunction(this, 21, new object[] { matchresult }));
				return resflow;
			}
		}
		
		/// <summary>
		/// Same condition as z171339, except that it tests the value bound to m67124, which m71336
		/// sets.
		/// </summary>
		public Flowable z171335(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the element to m67124. This step cannot fail, so all filtering for this element
		/// happens in m71338.
		/// </summary>
		public Flowable m71336(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Fails unless the expression has functor m66778; otherwise it matches the arguments as a
		/// pair.
		/// </summary>
		public Flowable m71332(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z171331(((Compound)(System.Object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z171331(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. For (a b) it binds z166775 to a and z166751 to b,
			// while one or three arguments fail with the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Fails unless the expression has functor z166783, then walks its argument list in m71328.
		/// </summary>
		public Flowable z171329(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m71328(((Compound)(System.Object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For a non-empty list, passes the first element through z171321 and then z171323, and
		/// flatmaps continuation 20 over the remaining elements. An empty list fails.
		/// </summary>
		public Flowable m71328(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z171323(z171321(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Handles exactly one remaining element by passing it through z171325 and then z171327.
		/// Any other length fails.
		/// </summary>
		public Flowable z171319(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z171327(z171325(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
	}
}
