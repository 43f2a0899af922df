/*
 * Matching and test steps for a closure over s-expressions. Matcher methods check an expression's
 * functor, walk its argument list and bind parts of it into a Frame. A successful match returns
 * that frame, and a failed one returns the shared KStream.theEmptyStream. Filter methods adjoin a
 * matched frame to the environment, evaluate a test built from variables looked up there, and keep
 * the frame unless the test gives Globals.FALSE. Longer argument lists are handled head first: the
 * tail, environment and globals are handed on through flatmap to a numbered
 * GenericInternalFunction. Frames, result streams and the empty stream are all Flowables, so each
 * step returns the same type.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Variables = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_add : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the value of m66744 to a two-element list: the current value of m67124, then the
		/// result of applying z166745 to a one-element list holding the constant m71306. It has the
		/// same shape as m71292 and m71296, which differ only in the variable and constant they
		/// use.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171307(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Variables.m66744).apply(env.lookupVariable(Variables.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Variables.z166745).apply(Constants.m71306.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the whole expression, unchecked, to m67124. addBinding's result is assigned back,
		/// so the returned frame is the one that holds the new binding. This step can't fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71308(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Variables.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null when the functor isn't m66778; otherwise the
		/// checked expression is cast to Compound, and its cdr, the argument list, goes to z171303.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71304(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Variables.m66778)) != null)
				return z171303(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the argument list has exactly two elements, binding the first to
		/// z166775 and the second to z166751. For example, (a b) yields z166775=a, z166751=b, while
		/// (a) or (a b c) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171303(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Variables.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Variables.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor check as m71304 but against z166783, with the argument list passed to
		/// m71300.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171301(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Variables.z166783)) != null)
				return m71300(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the head is bound to m67124 by z171293 and
		/// tested by z171295. Each frame that survives is flatmapped into internal function 13,
		/// which receives the remaining list, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71300(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z171295(z171293(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element list: non-nil with a nil cdr. That element is bound to
		/// z167125 by z171297 and then tested by z171299.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171291(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return z171299(z171297(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for a frame from z171297. Checking for the empty stream first means a failed
		/// match never reaches adjoin or the cast to Frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171299(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// Adjoining the matched frame makes its bindings visible to the variable lookups
				// inside m71296.
				result = m71296(env.adjoin((Frame) matchresult), globals);
				// Three outcomes: an empty test result rejects the match; a single result keeps or
				// drops the frame; a stream of several results is flatmapped into internal
				// function 12 together with the matched frame.
				if ((object) result == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					// The check is by reference, so only the Globals.FALSE object itself rejects;
					// any other single value passes the original frame on unchanged.
					if ((object) result != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 12, new object[]{matchresult }));
				return result;
			}
		}
		/// <summary>
		/// Test for z171299: applies m66744 to the value of z167125 and to z166745 applied to the
		/// constant m71278.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71296(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Variables.m66744).apply(env.lookupVariable(Variables.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Variables.z166745).apply(Constants.m71278.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171297(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Variables.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as z171299, but the test is m71292 and the multi-result case is flatmapped
		/// into internal function 11. The frame checked here comes from z171293.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171295(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// The adjoined frame supplies the binding of m67124 that m71292 reads.
				result = m71292(env.adjoin((Frame) matchresult), globals);
				if ((object) result == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					// Reference comparison again: a singleton other than Globals.FALSE keeps the
					// match frame.
					if ((object) result != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 11, new object[]{matchresult }));
				return result;
			}
		}
		/// <summary>
		/// Test for z171295: like m71296, but with the value of m67124 instead of z167125, against
		/// the same constant m71278.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71292(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Variables.m66744).apply(env.lookupVariable(Variables.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Variables.z166745).apply(Constants.m71278.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the head of m71300's list to m67124 and always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171293(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Variables.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// The first two calls are run to completion through forceAllSolutions before the return
		/// value is built, so any effects they have happen first and in this order. Their results
		/// are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171289(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(Variables.m66816).apply(env.lookupVariable(Variables.z166817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies m66818 to a one-element list whose element is z166795 applied to the value
			// of z166775.
			env.lookupVariable(Variables.m66818).apply(env.lookupVariable(Variables.z166795).apply(env.lookupVariable(Variables.z166775).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies m66766 to two elements. The first starts from m66732 applied to z166821's
			// zero-argument result and the constant m66822, then passes through three nested
			// z166731 applications that add the constants z166823 and m71290 in turn. The second
			// is m66768 applied to z166795 of m67124 and z166795 of z167125.
			return env.lookupVariable(Variables.m66766).apply(env.lookupVariable(Variables.z166731).apply(env.lookupVariable(Variables.z166731).apply(env.lookupVariable(Variables.z166731).apply(env.lookupVariable(Variables.m66732).apply(env.lookupVariable(Variables.z166821).apply(Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Constants.m66822.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Constants.z166823.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Constants.m71290.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Variables.m66768).apply(env.lookupVariable(Variables.z166795).apply(env.lookupVariable(Variables.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Variables.z166795).apply(env.lookupVariable(Variables.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Functor check against m66754. On success the argument list goes to z171287, and on
		/// failure the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m71288(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Variables.m66754)) != null)
				return z171287(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty list fails. Otherwise the head is matched by m71276, and each result is
		/// flatmapped into internal function 10 with the tail, env and globals for the remaining
		/// elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z171287(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m71276(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
	}
}
