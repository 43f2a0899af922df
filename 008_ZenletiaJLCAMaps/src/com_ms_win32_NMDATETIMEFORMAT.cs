/*
 * Produces output for the NmDateTimeFormat constant from the current header, without examining the
 * structure of the arguments. apply binds the arguments to ArgumentsPattern and calls Apply, whose
 * first branch, VALUE, binds nothing and returns the frame it is given. When that frame is not the
 * empty-stream object, Apply_2 emits three values in order and returns Output's result. Otherwise
 * the tagNMHDR branch is tried, and Globals.FALSE is returned if that also yields the empty
 * stream.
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
   
#line 3 "G:\\Jlca\\maps\\com\\ms\\win32\\NMDATETIMEFORMAT.rkt"
	public class com_ms_win32_NMDATETIMEFORMAT: ClosureAtom
	{
    
		public com_ms_win32_NMDATETIMEFORMAT(Environment env) : base(env) { }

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

			// VALUE ignores nmhdr and returns PairFrame.nil, so this branch depends only on that
			// frame differing from the empty-stream object.
			if (!object.ReferenceEquals(retValue = VALUE(nmhdr, PairFrame.nil, env, globals), KStream.theEmptyStream))
			{ 
				env = env.adjoin((Frame)retValue.getHead()); 
				return Apply_2(env, globals);
			}
			else if (!object.ReferenceEquals(retValue = com_ms_win32_tagNMHDR(nmhdr, PairFrame.nil, env, globals), KStream.theEmptyStream))
			{ 
				env = env.adjoin((Frame)retValue.getHead()); 
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
    
		public Flowable com_ms_win32_tagNMHDR(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
    
		public Flowable Apply_2(Environment env, Globals globals)
		{ 
			// The format prologue goes out first, then the common prologue and the common
			// attributes, and each Emit is forced before the next one.
			env.lookupVariable(MapSymbols.Variables.Emit).apply(
				env.lookupVariable(MapSymbols.Variables.FormatPrologue).cross(Compound.consFunc, Compound.nil), null, 
				globals).forceAllSolutions(); 
			env.lookupVariable(MapSymbols.Variables.Emit).apply(
				env.lookupVariable(MapSymbols.Variables.CommonPrologue).cross(Compound.consFunc, Compound.nil), null, 
				globals).forceAllSolutions(); 
			env.lookupVariable(MapSymbols.Variables.Emit).apply(
				env.lookupVariable(MapSymbols.Variables.CommonAttributes).cross(Compound.consFunc, Compound.nil), null, 
				globals).forceAllSolutions(); 
			// The converted value comes from calling CurrentHeader with no arguments.
			// ConvertValue's result and the NmDateTimeFormat constant form Output's two-element
			// list.
			return env.lookupVariable(MapSymbols.Variables.Output).apply(
				env.lookupVariable(MapSymbols.Variables.ConvertValue).apply(env.lookupVariable(MapSymbols.Variables.CurrentHeader).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Constants.NmDateTimeFormat).cross(Compound.consFunc, Compound.nil)), 
				null, globals);
		}
    
		public Flowable VALUE(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ 
			return cframe;
		}
	}
}
