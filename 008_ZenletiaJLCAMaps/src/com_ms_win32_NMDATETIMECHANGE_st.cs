/*
 * Matches the head of the call arguments against a tagNMHDR compound and, on a match, produces
 * output for the NmDateTimeChange constant. apply binds the arguments to ArgumentsPattern and
 * passes that environment to Apply, which tries the tagNMHDR match before the VALUE fallback.
 * After a match, Apply_2 emits three values in order and returns Output's result. If neither
 * branch yields anything other than the empty stream, Globals.FALSE is returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	using parser = Zenletia.Kablok.Runtime.parser;
	using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
	using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using evaluator = Zenletia.Kablok.Runtime.evaluator;
	using matcher = Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.MapSymbols;
   
#line 1 "G:\\Jlca\\maps\\com\\ms\\win32\\NMDATETIMECHANGE_st.rkt"
	public class com_ms_win32_NMDATETIMECHANGE_st: ClosureAtom
	{
    
		public com_ms_win32_NMDATETIMECHANGE_st(Environment env) : base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = MUtils.mmpat(MapSymbols.Variables.ArgumentsPattern, args, env);
			return Apply(newEnv, globals);
		}
    
		public Flowable Apply(Environment env, Globals globals)
		{ 
			Sexp nmhdr = env.lookupVariable(MapSymbols.Variables.ArgumentsPattern).getHead();
			Flowable retValue;
			Frame frame = PairFrame.nil; 

			// On a match the returned frame holds NmhdrValue and NmhdrType, and it is adjoined to
			// the environment so Apply_2 can look up NmhdrValue.
			if (!object.ReferenceEquals(retValue = com_ms_win32_tagNMHDR(nmhdr, frame, env, globals), KStream.theEmptyStream))
			{ 
				env = env.adjoin((Frame)retValue.getHead()); 
				return Apply_2(env, globals);
			}
			else if (!object.ReferenceEquals(retValue = VALUE(nmhdr, PairFrame.nil, env, globals), KStream.theEmptyStream))
			{ 
				env = env.adjoin((Frame)retValue.getHead()); 
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
    
		public Flowable VALUE(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
    
		public Flowable Apply_2(Environment env, Globals globals)
		{ 
			// Each Emit result is forced and discarded, so the change prologue, the common
			// prologue and the common attributes go out in that order before Output runs.
			env.lookupVariable(MapSymbols.Variables.Emit).apply(
				env.lookupVariable(MapSymbols.Variables.ChangePrologue).cross(Compound.consFunc, Compound.nil), null, 
				globals).forceAllSolutions(); 
			env.lookupVariable(MapSymbols.Variables.Emit).apply(
				env.lookupVariable(MapSymbols.Variables.CommonPrologue).cross(Compound.consFunc, Compound.nil), null, 
				globals).forceAllSolutions(); 
			env.lookupVariable(MapSymbols.Variables.Emit).apply(
				env.lookupVariable(MapSymbols.Variables.CommonAttributes).cross(Compound.consFunc, Compound.nil), null, 
				globals).forceAllSolutions(); 
			// Output gets a two-element list: ConvertHeader applied to NmhdrValue, then the
			// NmDateTimeChange constant.
			return env.lookupVariable(MapSymbols.Variables.Output).apply(
				env.lookupVariable(MapSymbols.Variables.ConvertHeader).apply(env.lookupVariable(MapSymbols.Variables.NmhdrValue).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Constants.NmDateTimeChange).cross(Compound.consFunc, Compound.nil)), 
				null, globals);
		}
    
		public Flowable com_ms_win32_tagNMHDR(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			// A null from the functor check means exp is not a TagNmhdrFunctor compound; otherwise
			// its argument list, the cdr, goes to Apply_3.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.Variables.TagNmhdrFunctor)) != null) 
				return Apply_3(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
    
		public Flowable Apply_3(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			// For (tagNMHDR v t) the argument list (v t) has length 2, so NmhdrValue is bound to v
			// and NmhdrType to t. Any other length gives the empty stream, which sends Apply to
			// its VALUE branch.
			if (exp.Length() == 2) 
			{ 
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.NmhdrValue, exp.car)); 
				exp = (Compound)exp.cdr; 
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.NmhdrType, exp.car)); 
				exp = (Compound)exp.cdr; 
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
