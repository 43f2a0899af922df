/*
 * Matches one call form with two arguments and rewrites it. apply builds an environment with
 * MUtils.mmpat from m12756 and the arguments, and body matches the head of that value. The pattern
 * is a z112789 functor whose first argument is a z112777 form with two parts and whose second
 * argument is bound as z112885. Matching the second argument is deferred: matchArguments flatmaps
 * the frames from the first argument through a GenericInternalFunction, which comes back into this
 * object through call with label 0. On success, translate runs three calls for their effects and
 * returns a nested call result.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using VarNames = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_Lz32_LZInit:ClosureAtom
	{
		public com_ms_win32_Lz32_LZInit(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment threadEnv = null;
			
			threadEnv = MUtils.mmpat(
                        VarNames.m12756,
                        args,
                        env
                        );
			
			return body(threadEnv, globals);
		}
		
		public Flowable body(Environment env, Globals globals)
		{
			Sexp head;
			Flowable match;
			Frame emptyFrame;
			
			head = env.lookupVariable(VarNames.m12756).getHead();
			match = null;
			emptyFrame = PairFrame.nil;
			// On a match, the frame's bindings (z112773, m12774, z112885) become visible to
			// translate. On failure, the matchAny frame decides between Compound.nil and
			// Globals.FALSE.
			if ((match = matchCall(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return translate(env, globals);
			}
			else
				if ((match = matchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable translate(Environment env, Globals globals)
		{
			// Run for their effects before the result is built, in this order; forceAllSolutions
			// drains each call now because its value is dropped.
			env.lookupVariable(VarNames.z112761).apply(env.lookupVariable(VarNames.m14386).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(VarNames.z112761).apply(env.lookupVariable(VarNames.z114387).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(VarNames.z114401).apply(env.lookupVariable(VarNames.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// m12792 receives two items. The first is z112763 applied to (m12764 applied to
			// (z112765 with no arguments), Symbols.z114475). The second is z112793 applied to
			// (z112779 applied to the z112885 argument bound by bindRemainingArgument).
			return env.lookupVariable(VarNames.m12792).apply(env.lookupVariable(VarNames.z112763).apply(env.lookupVariable(VarNames.m12764).apply(env.lookupVariable(VarNames.z112765).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)Symbols.z114475).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(VarNames.z112793).apply(env.lookupVariable(VarNames.z112779).apply(env.lookupVariable(VarNames.z112885).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VarNames.z112789)) != null)
				return matchArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails at once. Otherwise every frame matched from the first
			// argument is carried on to match the rest of the list.
			if (exp != Compound.nil)
			{
				Flowable firstMatches = matchFirstArgument(exp.car, cframe, env, globals);
				com_ms_win32_Lz32_LZInit caller;
				int state;
				Object[] callArgs;
				
				caller = this;
				state = 0;
				
				// The rest of the list, env and globals are packed in this order, and call reads
				// them back by index 0, 1 and 2. The two must stay in step.
				callArgs = new Object[3];
				callArgs[0] = exp.cdr;
				callArgs[1] = env;
				callArgs[2] = globals;
				
				// flatmap hands each frame from firstMatches to the function. state 0 is the label
				// that call switches on, so each frame reaches bindRemainingArgument.
				return firstMatches.flatmap(new GenericInternalFunction(caller, state, callArgs));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument may remain. For example, arguments (P(a b) c) bind z112885 to
			// c, while a third argument makes this return the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VarNames.z112885, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable matchFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VarNames.z112777)) != null)
				return bindArgumentParts(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindArgumentParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The z112777 form must have exactly two parts. Parts a b bind z112773 to a and m12774
			// to b, and any other count gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(VarNames.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VarNames.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable retVal = null;
			
			// Only label 0 is handled: it routes the frame from the first argument (arg) to
			// bindRemainingArgument, and any other label returns null.
			switch (label)
			{
				case 0: 
					retVal = bindRemainingArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}

			return retVal;
		}
	}
}
