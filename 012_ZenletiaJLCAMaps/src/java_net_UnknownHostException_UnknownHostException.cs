/*
 * Matches one argument of the form (z167079 p q) or (z167079 p) and, for either, builds a nested
 * call chain through functions looked up in the environment, ending in m67080. apply binds the
 * argument list under m67056, and m69960 reads its head back and tries m69962, m69964 and the
 * pass-through z169965 in that order. Each matcher starts from PairFrame.nil, adds bindings with
 * addBinding, and signals failure by returning KStream.theEmptyStream. The two call chains differ
 * only in what z167083 receives: the result of m67084 applied to the bound m67076, or an empty
 * argument list.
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
namespace Zenletia.JLCA.Maps
{
	
	
	public class java_net_UnknownHostException_UnknownHostException : ClosureAtom
	{
		public java_net_UnknownHostException_UnknownHostException(evaluator.environments.Environment env):base(env)
		{
		}
		
		public override evaluator.streams.Flowable apply(parser.sexpressions.compounds.Compound args, evaluator.streams.Flowable exp, evaluator.Globals globals)
		{
			evaluator.environments.Environment cframe = null;
			cframe = matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
			return m69960(cframe, globals);
		}
		
		public evaluator.streams.Flowable m69960(environments.Environment env, evaluator.Globals globals)
		{
			parser.sexpressions.Sexp arg = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056)).getHead();
			evaluator.streams.Flowable match = null;
			environments.Frame cframe = environments.PairFrame.nil;
			// Two-argument form (z167079 p q) binds z167075=p and m67076=q. The chain runs
			// innermost first: m67084 gets (q), z167083 gets that single result, and m67082 gets
			// no arguments, with its result consed before the z167083 result into a two-element
			// list. z167081 gets that list, and m67080 finally gets the single z167081 result.
			if (( (match = (this.m69962(arg, cframe, env, globals))) != (streams.KStream.theEmptyStream) )) {
				env = env.adjoin((environments.Frame) match.getHead());
				return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)).apply(((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082)).apply(parser.sexpressions.compounds.Compound.nil, null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076)).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil), null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil), null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// One-argument form (z167079 p) binds z167075=p; the chain matches the one above
			// except that m67084 is not called and z167083 receives an empty argument list. m69964
			// demands exactly one argument and m69962 exactly two, so the order of these checks
			// never changes which one fires.
			if (( (match = (this.m69964(arg, cframe, env, globals))) != (streams.KStream.theEmptyStream) )) {
				env = env.adjoin((environments.Frame) match.getHead());
				return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080)).apply(((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081)).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082)).apply(parser.sexpressions.compounds.Compound.nil, null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083)).apply(parser.sexpressions.compounds.Compound.nil, null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals).cross(parser.sexpressions.compounds.Compound.consFunc, parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// z169965 returns the empty frame untouched, so any other shape yields Compound.nil;
			// Globals.FALSE follows only if that frame compares equal to theEmptyStream.
			if (( (match = (z169965(arg, environments.PairFrame.nil, env, globals))) != (streams.KStream.theEmptyStream) )) {
				env = env.adjoin((environments.Frame) match.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public evaluator.streams.Flowable z169965(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		
		public evaluator.streams.Flowable m69964(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the z167079 check failed;
			// otherwise the cdr of the result is the argument list.
			if (( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)))) != null )) {
				return this.z169963(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable z169963(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Exactly one argument: (p) binds z167075=p, while () fails the nil test and (p q)
			// fails the cdr test; p lands under the same name that the two-argument form uses for
			// its first element.
			if (( ( exp != (parser.sexpressions.compounds.Compound.nil ) ) && ( exp.cdr == (parser.sexpressions.compounds.Compound.nil) )) )
			{
				cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable m69962(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// This is the same z167079 check as m69964; the two differ only in the argument count
			// their helper demands.
			if (( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)))) != null )) {
				return this.z169961(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public evaluator.streams.Flowable z169961(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Exactly two arguments, bound in order: for (p q), z167075=p and then m67076=q, while
			// one or three arguments return theEmptyStream.
			if (( exp.Length() == 2 )) {
				cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				cframe = cframe.addBinding(new evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
