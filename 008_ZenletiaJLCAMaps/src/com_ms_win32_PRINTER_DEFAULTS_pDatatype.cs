/*
 * Implements a callable closure that dispatches on the shape of its single argument. apply binds
 * the argument list to the pattern under Symbols.m8, and closure takes the first solution of that
 * binding. If it is a compound headed by Symbols.m30 with exactly two further elements, they are
 * bound to Symbols.m26 and Symbols.z127 and connector12913 computes the result. Otherwise
 * connector12915 is tried, giving nil if it yields a frame and Globals.FALSE if not.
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
	public class com_ms_win32_PRINTER_DEFAULTS_pDatatype
		: ClosureAtom
	{
		public com_ms_win32_PRINTER_DEFAULTS_pDatatype(environments.Environment env): base(env) {}
		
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
			// Success is any result other than the KStream.theEmptyStream object. Its head is the
			// frame adjoined to env, so connector12913 can look up Symbols.m26.
			if ((tsol = connector12911(expr,cframe,env,globals)) != streams.KStream.theEmptyStream)
			{
				env = env.adjoin((environments.Frame)tsol.getHead());
				return connector12913(env, globals);
			}
			// Fallback when the first pattern fails. connector12915 adds no bindings and returns
			// the PairFrame.nil frame passed in.
			if ((tsol = connector12915(expr,cframe,env,globals)) != streams.KStream.theEmptyStream)
			{
				env = env.adjoin((environments.Frame)tsol.getHead());
				return parser.sexpressions.compounds.Compound.nil;
			}
			return Globals.FALSE;
		}

		
		public evaluator.streams.Flowable connector12915(sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		
		public evaluator.streams.Flowable connector12913(environments.Environment env, evaluator.Globals globals)
		{
			// Calls Symbols.z113 with the value of Symbols.m2882 as its only argument and forces
			// every solution. The result is dropped.
			env.lookupVariable(Symbols.z113).apply(env.lookupVariable(Symbols.m2882).cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals).forceAllSolutions();
			// Calls m32 with the value bound to Symbols.m26, the first argument after the functor.
			// Then it calls m16 with m32's result followed by Constants.z12903.
			return env.lookupVariable(Symbols.m16).apply(env.lookupVariable(Symbols.m32).apply(env.lookupVariable(Symbols.m26).cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross(compounds.Compound.consFunc,Constants.z12903.cross(compounds.Compound.consFunc,compounds.Compound.nil)),null,globals);
		}
		
		public evaluator.streams.Flowable connector12911(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			// A null result means exp is not headed by Symbols.m30. Otherwise the cdr after the
			// functor is matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m30)) != null)
				return connector12909(((parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return streams.KStream.theEmptyStream;
		}

		public evaluator.streams.Flowable connector12909(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Requires exactly two elements. For example, (a b) binds m26 to a and z127 to b,
			// while (a) or (a b c) yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new environments.Binding(Symbols.m26,(streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(Symbols.z127,(streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return streams.KStream.theEmptyStream;
		}
	}
}
