/*
 * Matches an expression whose functor is looprec_l against a chain of argument patterns, passing a
 * Frame of variable bindings through streams of candidate matches. Each argument step binds one
 * argument to a variable such as local_r, local_l, out_r or caps_r, then runs a guard. The guard
 * evaluates macro_map in the environment extended with that frame. A frame survives when the test
 * yields one non-FALSE value and is dropped on FALSE or an empty result. The remaining arguments
 * are handed on through GenericInternalFunction objects that carry the rest of the list, env and
 * globals, and m65208 ends the chain.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_copy:ClosureAtom
	{
		/// <summary>
		/// Guard test for local_r: calls macro_map with the two-element list (value of local_r,
		/// result of calling macro_makeRangeStringEXPTR with no arguments), built by consing onto
		/// Compound.nil.
		/// </summary>
		public Flowable m65230 (Environment env,Globals globals)
		{
 return env.lookupVariable(MapSymbols.Vars.macro_map).apply(env.lookupVariable(MapSymbols.Vars.local_r).cross(Compound.consFunc,env.lookupVariable(MapSymbols.Vars.macro_makeRangeStringEXPTR).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z165231(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The frame returned by addBinding replaces cframe, and that frame is itself the
			// single match result passed to the guard.
			cframe = 	cframe.addBinding(new Binding(MapSymbols.Vars.local_r,exp));
			return cframe;
		}
		/// <summary>
		/// Guards a local_l binding: evaluates z165225 with the frame's bindings visible through
		/// env.adjoin, and keeps or drops the frame by the result.
		/// </summary>
		public Flowable m65228 (Flowable matchresult,Environment env,Globals globals)
		{
 // A failed match stays failed, and the check must come first because the cast to Frame below only
 // holds for a real frame.
 if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
 Flowable candidate = null;
 candidate = z165225(env.adjoin((Frame)matchresult),globals);
 // Outcome rules: an empty test gives empty; a single non-FALSE value returns the frame unchanged;
 // a single FALSE gives empty; several values are each handled by a GenericInternalFunction
 // holding matchresult.
 if(candidate == KStream.theEmptyStream)candidate = KStream.theEmptyStream;
 else
 if(candidate.isSingletonStream())
 if(candidate != Globals.FALSE)
		candidate = matchresult;
		else
		candidate = KStream.theEmptyStream;
		else
		candidate = candidate.flatmap(new GenericInternalFunction(this,174,matchresult));
		return candidate;
		}
		public Flowable z165225 (Environment env,Globals globals)
		{
 // Unlike the local_r test, the second argument to macro_map is macro_combine applied to
 // (makeRangeStringEXPTR result, the atom macro_out), so local_l is tested against that combined
 // value.
 return env.lookupVariable(MapSymbols.Vars.macro_map).apply(env.lookupVariable(MapSymbols.Vars.local_l).cross(Compound.consFunc,env.lookupVariable(MapSymbols.Vars.macro_combine).apply(env.lookupVariable(MapSymbols.Vars.macro_makeRangeStringEXPTR).apply(Compound.nil,null,globals).cross(Compound.consFunc,MapSymbols.Atoms.macro_out.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable m65226(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Records the matched subexpression under local_l for the guard in m65228.
			cframe = 	cframe.addBinding(new Binding(MapSymbols.Vars.local_l,exp));
			return cframe;
		}
		/// <summary>
		/// Same guard scheme as m65228, applied to an out_r binding with m65220 as the test.
		/// </summary>
		public Flowable z165223 (Flowable matchresult,Environment env,Globals globals)
		{
 if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
 Flowable candidate = null;
 candidate = m65220(env.adjoin((Frame)matchresult),globals);
 if(candidate == KStream.theEmptyStream)candidate = KStream.theEmptyStream;
 else
 if(candidate.isSingletonStream())
 if(candidate != Globals.FALSE)
		candidate = matchresult;
		else
		candidate = KStream.theEmptyStream;
		else
		candidate = candidate.flatmap(new GenericInternalFunction(this,173,matchresult));
		return candidate;
		}
		public Flowable m65220 (Environment env,Globals globals)
		{
 // Test for out_r, same argument list shape as the local_r test.
 return env.lookupVariable(MapSymbols.Vars.macro_map).apply(env.lookupVariable(MapSymbols.Vars.out_r).cross(Compound.consFunc,env.lookupVariable(MapSymbols.Vars.macro_makeRangeStringEXPTR).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z165221(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = 	cframe.addBinding(new Binding(MapSymbols.Vars.out_r,exp));
			return cframe;
		}
		public Flowable m65218 (Sexp exp,Frame cframe,Environment env,Globals globals)
		{
 // wfeFunctorCheckExpression returns the compound when exp has functor looprec_l and null
 // otherwise, so a mismatch gives an empty stream; cdr skips the functor so only the arguments are
 // matched.
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.Vars.looprec_l))!=null)return z165217(((Compound)exp).cdr,cframe,env,globals);
 return KStream.theEmptyStream;
		}
		public Flowable z165217(Compound exp,Frame cframe,Environment env,Globals globals)
		{
 // Matches the first argument with z165197 and flatmaps each resulting frame into the continuation
 // holding the remaining arguments; an empty argument list fails.
 if(exp != Compound.nil)
 return z165197(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,172,exp.cdr,env,globals));
 return KStream.theEmptyStream;
		}
		public Flowable z165195(Compound exp,Frame cframe,Environment env,Globals globals)
		{
 // Argument step: m65200 binds exp.car, m65202 guards it, and the continuation receives exp.cdr.
 if(exp != Compound.nil)
 return m65202(m65200(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,171,exp.cdr,env,globals));
 return KStream.theEmptyStream;
		}
		public Flowable m65198(Compound exp,Frame cframe,Environment env,Globals globals)
		{
 // Argument step: z165205 binds exp.car, z165207 guards it, then the rest of the list continues.
 if(exp != Compound.nil)
 return z165207(z165205(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,170,exp.cdr,env,globals));
 return KStream.theEmptyStream;
		}
		public Flowable z165203(Compound exp,Frame cframe,Environment env,Globals globals)
		{
 // Argument step for local_r: m65210 binds, m65212 tests with z165209, and the tail goes to the
 // continuation.
 if(exp != Compound.nil)
 return m65212(m65210(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,169,exp.cdr,env,globals));
 return KStream.theEmptyStream;
		}
		public Flowable m65208(Compound exp,Frame cframe,Environment env,Globals globals)
		{
 // Final step: succeeds only when exactly one argument remains. For example, (a) is matched, while
 // () and (a b) give an empty stream, and no continuation follows.
 if(exp != Compound.nil && exp.cdr == Compound.nil)
 return m65216(m65214(exp.car,cframe,env,globals),env,globals);
 return KStream.theEmptyStream;
		}
		public Flowable m65216 (Flowable matchresult,Environment env,Globals globals)
		{
 // Guards the caps_r binding from m65214 with test z165213, using the same outcome rules as
 // m65228.
 if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
 Flowable candidate = null;
 candidate = z165213(env.adjoin((Frame)matchresult),globals);
 if(candidate == KStream.theEmptyStream)candidate = KStream.theEmptyStream;
 else
 if(candidate.isSingletonStream())
 if(candidate != Globals.FALSE)
		candidate = matchresult;
		else
		candidate = KStream.theEmptyStream;
		else
		candidate = candidate.flatmap(new GenericInternalFunction(this,168,matchresult));
		return candidate;
		}
		public Flowable z165213 (Environment env,Globals globals)
		{
 // Test for caps_r: macro_map applied to (caps_r value, makeRangeStringEXPTR result).
 return env.lookupVariable(MapSymbols.Vars.macro_map).apply(env.lookupVariable(MapSymbols.Vars.caps_r).cross(Compound.consFunc,env.lookupVariable(MapSymbols.Vars.macro_makeRangeStringEXPTR).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable m65214(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = 	cframe.addBinding(new Binding(MapSymbols.Vars.caps_r,exp));
			return cframe;
		}
		public Flowable z165207 (Flowable matchresult,Environment env,Globals globals)
		{
 // Guard whose test is m65204; empty, FALSE and multi-valued results are handled as in m65228.
 if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
 Flowable candidate = null;
 candidate = m65204(env.adjoin((Frame)matchresult),globals);
 if(candidate == KStream.theEmptyStream)candidate = KStream.theEmptyStream;
 else
 if(candidate.isSingletonStream())
 if(candidate != Globals.FALSE)
		candidate = matchresult;
		else
		candidate = KStream.theEmptyStream;
		else
		candidate = candidate.flatmap(new GenericInternalFunction(this,166,matchresult));
		return candidate;
		}
		public Flowable z165209 (Environment env,Globals globals)
		{
 // Test used by m65212; identical in shape to m65230, reading local_r from the adjoined frame.
 return env.lookupVariable(MapSymbols.Vars.macro_map).apply(env.lookupVariable(MapSymbols.Vars.local_r).cross(Compound.consFunc,env.lookupVariable(MapSymbols.Vars.macro_makeRangeStringEXPTR).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable m65210(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = 	cframe.addBinding(new Binding(MapSymbols.Vars.local_r,exp));
			return cframe;
		}
		public Flowable m65212 (Flowable matchresult,Environment env,Globals globals)
		{
 // Guards the local_r binding made by m65210 before the next argument step runs.
 if(matchresult == KStream.theEmptyStream)return KStream.theEmptyStream;
 Flowable candidate = null;
 candidate = z165209(env.adjoin((Frame)matchresult),globals);
 if(candidate == KStream.theEmptyStream)candidate = KStream.theEmptyStream;
 else
 if(candidate.isSingletonStream())
 if(candidate != Globals.FALSE)
		candidate = matchresult;
		else
		candidate = KStream.theEmptyStream;
		else
		candidate = candidate.flatmap(new GenericInternalFunction(this,167,matchresult));
		return candidate;
		}
	}
}
