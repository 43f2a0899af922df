/*
 * Pattern-matching rule code over Kablok s-expressions, in which an empty result always means "no
 * match". Functor checks test an expression's head against a symbol and pass its argument list to
 * argument matchers. Argument matchers copy arguments into a Frame under variable symbols from
 * com_ms_dxmedia_Statics.xxxx. Guard methods then evaluate a condition in env extended by that
 * frame and keep, drop or expand the match. The symbols bound here, such as m67124, z167125 and
 * z166775, are the same ones the conditions and z176329 later look up, so a renamed binding must
 * be renamed at every reader too.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using com_ms_dxmedia_Statics = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_sub
	:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds the whole of exp, not one part of it, to m67124 in a new frame. The result is the
		/// extended frame, returned as a Flowable so callers can treat it as a one-frame match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176347(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // addBinding's result is assigned back to cframe and returned, so the caller receives
			 // the extended frame and not the frame it passed in.
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics.xxxx.m67124,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
			return cframe;
		}
		/// <summary>
		/// Functor check: when wfeFunctorCheckExpression accepts exp against m66778, the argument
		/// list (cdr of the accepted compound) goes to z176343; otherwise the match fails with
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76344(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null return is cast to Compound, so the check has to return a compound whose
			// car is the functor and whose cdr holds the arguments.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr0;if ((expr0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics.xxxx.m66778))!= null)
			 return  z176343(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr0).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches an argument list of exactly two items. For example, (a b) yields a frame with
		/// z166775 bound to a and z166751 bound to b, while (a) or (a b c) yields theEmptyStream
		/// and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176343(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The first argument is bound before exp advances, so z166775 always gets the
				// first item and z166751 the second.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics.xxxx.z166775,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics.xxxx.z166751,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Functor check for z166783 that routes the argument list to m76340, or fails with
		/// theEmptyStream when the head does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176341(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr0;if ((expr0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics.xxxx.z166783))!= null)
			 return  m76340(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr0).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the argument list one item at a time. The first item is bound by z176333 and
		/// filtered by the guard z176335. An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76340(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// flatmap calls the internal function, with selector 13, the remaining arguments
			// exp.cdr, env and globals, on each element the guard lets through. The rest of the
			// list is therefore handled only for first-argument matches that passed the condition.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return  z176335( z176333(exp.car,cframe,env,globals), env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,exp.cdr, env, globals));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches an argument list of exactly one item: that item is bound to z167125 by z176337
		/// and then checked by the guard z176339.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176331(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both tests are needed: the first rejects an empty list, and the second rejects lists
			// with more than one item. For example, (a) passes, while () and (a b) fail.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z176339( z176337(exp.car,cframe,env,globals), env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard for the one-argument match. It evaluates m76336 with the matched frame in scope
		/// and returns the frame, nothing, or a flatmapped stream, depending on the condition's
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176339(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A failed match is passed on unchanged, so the condition is never evaluated without
			// its bindings.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			// matchresult is cast to Frame, so it must be the frame a binder such as z176337
			// returned. adjoin puts its bindings in scope for the lookups made in m76336.
			r = m76336(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if (r == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				// A single result decides at once. More than one result is flatmapped with
				// selector 12 and the original matchresult, so each result is handled along with
				// the same bindings.
				if (r.isSingletonStream())
				{
					// Only the Globals.FALSE object itself counts as failure. Any other single
					// value lets the original frame, rather than the condition's value, pass
					// through as the match.
					if (r != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						r = matchresult;
					else r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else r = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,matchresult));
			}
			return r;
		}
		/// <summary>
		/// Condition for the one-argument match: applies the function bound to m66744 to a
		/// two-element list. The list holds the value of z167125 and the result of applying z166745
		/// to the constant m71278. Each cross with consFunc onto nil builds the argument list that
		/// apply receives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76336(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 => env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166745).apply((com_ms_dxmedia_Statics.xxxxx.m71278).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		/// <summary>
		/// Binds the single matched argument to z167125, the variable that the conditions in m76336
		/// and z176329 read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176337(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics.xxxx.z167125,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
			return cframe;
		}
		/// <summary>
		/// Guard for the first argument in m76340, built like z176339 but evaluating m76332 and
		/// using selector 11 when the condition yields more than one result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176335(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			// The frame from z176333 is adjoined first, so the lookup of m67124 inside m76332 sees
			// the argument just matched.
			r = m76332(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if (r == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				if (r.isSingletonStream())
				{
					if (r != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						r = matchresult;
					else r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else r = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,matchresult));
			}
			return r;
		}
		/// <summary>
		/// Same shape as m76336, except that the value compared is m67124 (bound by z176333 or
		/// z176347) rather than z167125.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76332(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 => env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166745).apply((com_ms_dxmedia_Statics.xxxxx.m71278).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		/// <summary>
		/// Binds the current first argument to m67124, the same symbol z176347 uses, so both paths
		/// feed the same variable to m76332.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176333(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics.xxxx.m67124,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
			return cframe;
		}
		/// <summary>
		/// Runs in order, inside env, which must already hold the variables bound by the matchers.
		/// Two calls are made only for their effects, and then the result of the m66766 call is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176329(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions evaluates every result of this call right away and throws the
			// results away. It therefore runs before the returned stream is built, rather than
			// lazily or not at all.
			env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66816).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// Same eager evaluation, with the value bound to z166775 (the first of the two
			// arguments z176343 binds) as the only argument.
			env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z171483).apply( env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166775).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// Passes two arguments to m66766. The first starts from m66732 applied to the result
			// of z166821 with no arguments. It is then passed through z166731 three times, adding
			// the constants m66822, z166823 and m76330 in that order. The second is m66768 applied
			// to the z166795 results for the values of m67124 and z167125.
			return env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66766).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66732).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166821).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(com_ms_dxmedia_Statics.xxxxx.m66822).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(com_ms_dxmedia_Statics.xxxxx.z166823).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(com_ms_dxmedia_Statics.xxxxx.m76330).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66768).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166795).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166795).apply(env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Functor check for m66754 that hands the argument list to z176327, or returns
		/// theEmptyStream when the head does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76328(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr0;if ((expr0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics.xxxx.m66754))!= null)
			 return  z176327(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr0).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Handles the first argument through z176317, then flatmaps with selector 10 and the rest
		/// of the list. An empty list fails without calling z176317.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176327(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil test comes before exp.car is read, so an empty list returns theEmptyStream
			// instead of matching on the car of nil.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return  z176317(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,exp.cdr, env, globals));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same walk as m76340: the first argument goes through m76320 and then m76322, and flatmap
		/// with selector 9 carries exp.cdr, env and globals on to each surviving result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176315(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// m76320's result is passed straight into m76322 as its first argument, so the order
			// of these two calls is fixed.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return  m76322( m76320(exp.car,cframe,env,globals), env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,exp.cdr, env, globals));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument, as z176331 does, passing it to m76324 and that result to
		/// m76326.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76318(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A list with zero items, or with more than one, returns theEmptyStream without
			// calling either helper.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m76326(m76324(exp.car,cframe,env,globals), env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
