/*
 * Implements a callable closure whose result depends on the shape of its single argument. apply
 * matches the argument list against the pattern under Symbols.m8, and closure takes the first
 * solution of that binding. If it is a compound headed by Symbols.m232 with exactly one more
 * element, that element is bound to Symbols.z127 and connector12933 computes the result. Otherwise
 * connector12935 is tried, giving nil if it yields a frame and Globals.FALSE if not.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using matcher = Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using parser = Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;


namespace Zenletia.JLCA.Maps 
{
	public class com_ms_win32_PRINTER_DEFAULTS_PRINTER_DEFAULTS
		: ClosureAtom
	{
		public com_ms_win32_PRINTER_DEFAULTS_PRINTER_DEFAULTS(environments.Environment env): base(env) {}
		
		public override evaluator.streams.Flowable apply(compounds.Compound args, evaluator.streams.Flowable exp, evaluator.Globals globals) 
		{
			environments.Environment matchEnv = null;
			matchEnv = matcher.MUtils.mmpat(Symbols.m8, args, env);
			return closure(matchEnv,globals);
		}

		
		public evaluator.streams.Flowable closure (environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.m8).getHead();
			streams.Flowable tsol = null;
			environments.Frame cframe = environments.PairFrame.nil;
			// A connector reports no match by returning KStream.theEmptyStream itself, compared by
			// reference. Any other result is a stream whose head is the Frame of new bindings,
			// which is adjoined to the environment.
			if ((tsol = connector12931(expr,cframe,env,globals)) != streams.KStream.theEmptyStream)
			{
				env = env.adjoin((environments.Frame)tsol.getHead());
				return connector12933(env, globals);
			}
			// Reached only when the first pattern fails. connector12935 adds no bindings and
			// returns the frame it was given, PairFrame.nil here.
			if ((tsol = connector12935(expr,cframe,env,globals)) != streams.KStream.theEmptyStream)
			{
				env = env.adjoin((environments.Frame)tsol.getHead());
				return parser.sexpressions.compounds.Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public evaluator.streams.Flowable connector12935(sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		
		public evaluator.streams.Flowable connector12933(environments.Environment env, evaluator.Globals globals)
		{
			// Calls Symbols.z113 with a one-element list holding the value of Symbols.m2882 and
			// forces all its solutions. The result is discarded.
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m2882).cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals).forceAllSolutions();
			// Reads inside out. m18 is called with no arguments, and its result goes to z117. m16
			// gets z117's result and Constants.z12883. z1235 gets m16's result and the result of
			// m236 called with no arguments. m234 receives z1235's result. Each cross(consFunc,
			// ...) prepends a value to a nil-terminated argument list.
			return env.lookupVariable(Symbols.m234).apply(env.lookupVariable(Symbols.z1235).apply(env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.z117).apply(env.lookupVariable(Symbols.m18).apply(parser.sexpressions.compounds.Compound.nil,null,globals).cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross(compounds.Compound.consFunc,Constants.z12883.cross(compounds.Compound.consFunc,compounds.Compound.nil)),null,globals).cross(compounds.Compound.consFunc,env.lookupVariable(Symbols.m236).apply(parser.sexpressions.compounds.Compound.nil,null,globals).cross(compounds.Compound.consFunc,compounds.Compound.nil)),null,globals).cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals);
		}
		
		public evaluator.streams.Flowable connector12931(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by Symbols.m232. Only
			// the cdr, the elements after the functor, is matched further.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m232)) != null)
				return connector12929(((parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return streams.KStream.theEmptyStream;
		}

		public evaluator.streams.Flowable connector12929(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Requires exactly one element. For example, (a) binds Symbols.z127 to a, while nil or
			// (a b) yields the empty stream.
			if (exp != parser.sexpressions.compounds.Compound.nil && exp.cdr == parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new environments.Binding(Symbols.z127,(streams.Flowable)exp.car));
				return cframe;
			}
			return streams.KStream.theEmptyStream;
		}
	}
}
