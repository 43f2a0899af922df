/*
 * Dispatches one argument expression against two structural patterns and, on the first match,
 * applies a function looked up from the environment to no arguments. apply binds the incoming
 * argument list under m67056 with MUtils.mmpat. m69940 then reads the head back and tries z169945,
 * z169947 and the pass-through m69948 in that order. Each matcher threads a Frame of bindings that
 * starts as PairFrame.nil, and signals failure by returning KStream.theEmptyStream. The nested
 * first pattern hands its partial frame to a continuation through flatmap, which re-enters this
 * class through call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using matcher = Zenletia.Kablok.Runtime.matcher;
using parser = Zenletia.Kablok.Runtime.parser;
using utils = Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	
	
	public class java_net_UnknownContentHandler_getContent : ClosureAtom
	{
		public java_net_UnknownContentHandler_getContent(evaluator.environments.Environment env):base(env)
		{
		}
		
		public override evaluator.streams.Flowable apply(parser.sexpressions.compounds.Compound args, evaluator.streams.Flowable exp, evaluator.Globals globals)
		{
			evaluator.environments.Environment cframe = null;
			// mmpat binds args under the m67056 key, and m69940 looks up that same key, so the two
			// uses must stay identical.
			cframe = matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
			return m69940(cframe, globals);
		}
		
		public evaluator.streams.Flowable m69940(environments.Environment env, evaluator.Globals globals)
		{
			// Only the head of the value bound to m67056 is matched by the patterns below.
			parser.sexpressions.Sexp arg = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056)).getHead();
			evaluator.streams.Flowable match = null;
			environments.Frame cframe = environments.PairFrame.nil;
			// First pattern is (z167079 (m67158 a b) c), which binds z167155=a, z167075=b and
			// m67076=c; on success m68554 is looked up in the extended environment and applied to
			// an empty argument list.
			if (( (match = (z169945(arg, cframe, env, globals))) != (streams.KStream.theEmptyStream) )) {
				// Only the head of the match is adjoined, so if the flatmap in m69944 yields
				// several frames, only the first one's bindings are visible to the call below.
				env = env.adjoin((environments.Frame) match.getHead());
				return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68554)).apply(parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			// Second pattern is (z167183 x), which binds m67076=x; on success m67184 is applied to
			// an empty argument list.
			if (( (match = (z169947(arg, cframe, env, globals))) != (streams.KStream.theEmptyStream) )) {
				env = env.adjoin((environments.Frame) match.getHead());
				return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184)).apply(parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			// m69948 ignores the expression and returns the empty frame it was given, so anything
			// both patterns rejected yields Compound.nil here; Globals.FALSE follows only if that
			// frame compares equal to theEmptyStream.
			if (( (match = (m69948(arg, environments.PairFrame.nil, env, globals))) != (streams.KStream.theEmptyStream) )) {
				env = env.adjoin((environments.Frame) match.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Pass-through matcher: it accepts any expression and adds no bindings.
		/// </summary>
		public evaluator.streams.Flowable m69948(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		
		public evaluator.streams.Flowable z169947(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// A null result means the z167183 check failed; a non-null result is cast to Compound
			// and its cdr is taken as the argument list.
			if (( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183)))) != null )) {
				return this.m69946(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable m69946(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Accepts exactly one argument: (x) binds m67076=x, while () and (x y) both fail; the
			// nil test comes first, so cdr is never read on the empty list.
			if (( ( exp != (parser.sexpressions.compounds.Compound.nil ) ) && ( exp.cdr == (parser.sexpressions.compounds.Compound.nil) )) )
			{
				cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable z169945(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// A null result means the z167079 check failed; otherwise the cdr of the result holds
			// the arguments for m69944.
			if (( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)))) != null )) {
				return this.m69944(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable m69944(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Needs at least one argument: the car must match z169943, and the rest is then
			// matched by z169941 against each frame that z169943 produces.
			if (( exp != (parser.sexpressions.compounds.Compound.nil) ))
			{
				// The state array order {rest, env, globals} must match the casts in call for
				// label 0, and the arg handed back there becomes z169941's cframe, so the inner
				// bindings carry into the outer match.
				return this.z169943(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, (int)0, new Object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable z169941(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Same single-argument rule as m69946, but here it closes the first pattern: for
			// (z167079 (m67158 a b) c) it sees (c) and adds m67076=c to a frame that already holds
			// z167155 and z167075.
			if (( ( exp != (parser.sexpressions.compounds.Compound.nil ) ) && ( exp.cdr == (parser.sexpressions.compounds.Compound.nil) )) )
			{
				cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable z169943(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// The first argument of z167079 must itself carry the functor m67158.
			if (( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158)))) != null )) {
				return this.m69942(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable m69942(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Requires exactly two arguments: for (a b) it binds z167155=a and then z167075=b,
			// while lists of one or three elements return theEmptyStream with no bindings added.
			if (( exp.Length() == 2 )) {
				cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry for the function object built in m69944: label 0 is the only case, it
		/// treats arg as the frame produced so far, and any other label returns null.
		/// </summary>
		public override evaluator.streams.Flowable call(int label, object[] state, parser.sexpressions.Sexp arg)
		{
			evaluator.streams.Flowable theInternalValue = null;
			switch (label)
			{
                case 0:
                    theInternalValue = this.z169941(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((evaluator.environments.Frame)(arg)), ((evaluator.environments.Environment)(state[1])), ((evaluator.Globals)(state[2])));
                    break;
			}
			return theInternalValue;
		}
	}
}
