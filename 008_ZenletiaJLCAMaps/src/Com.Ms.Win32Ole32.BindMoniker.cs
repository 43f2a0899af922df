/*
 * Registers a closure that accepts a single argument shaped as an m18188 compound with exactly
 * four arguments, where the first is an m18176 compound with exactly two arguments. The match
 * methods bind the parts of that shape to names in one frame: m21536 checks the outer functor,
 * z121535 matches the first argument through m21534 and z121533, then resumes through call label 0
 * into m21532 for the remaining three. When the match succeeds, z121537 builds the reply from
 * those bindings. When it fails, the fallback m21540 always yields a frame, so the result is nil.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;

	public class com_ms_win32_Ole32_BindMoniker : ClosureAtom
	{
		public com_ms_win32_Ole32_BindMoniker(Environment env) : base (env) 
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment callEnv = null;
			
			// The arguments are bound under z118155, and z121531 later takes the head of that
			// binding as the expression to match.
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z121531(callEnv, globals);
		}
		
		public Flowable z121531(Environment env, Globals globals)
		{
			Sexp narg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame aframe = PairFrame.nil;
			
			// The structured match is tried first because the fallback m21540 accepts anything; if
			// the order were reversed, z121537 would never run.
			if ((result = m21536(narg, aframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return z121537(env, globals);
			}
			else if ((result = m21540(narg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// The fallback returns its incoming frame unchanged, so it never fails and adds no
		/// bindings.
		/// </summary>
		public Flowable m21540(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			return cframe;
		}
		
		public Flowable z121537(Environment env, Globals globals)
		{
			// Both calls are forced eagerly and their results discarded, and they finish before
			// the returned value is built. The second call receives m18172, the first argument of
			// the inner m18176 compound.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// The result is z118191 applied to two items. The first is the same
			// m18162/z118163/m18164 construction used in the Ole32 closure, followed by z121539.
			// The second is m18192 applied to the results of m18178 on m18740, z118741 and m18742,
			// in that order.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121539.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable m21536(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// If the functor does not match, wfeFunctorCheckExpression returns null, so only an
			// m18188 compound moves on; its cdr holds the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return z121535(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable z121535(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails at once, so something like (m18188) with no arguments
			// never matches.
			if (exp != Compound.nil)
			{
				Flowable temp6 = m21534(exp.car,cframe,env,globals);
				// Each frame produced by matching the first argument is passed to call with label
				// 0, along with the rest of the list, env and globals; flatmap merges the streams
				// that come back.
				return temp6.flatmap((InternalFunction)new GenericInternalFunction(this,0,new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable m21532(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// The rest must hold exactly three elements, so with the first argument the outer
			// compound takes four in all. For example, (m18188 (m18176 p q) x y z) binds x, y, z
			// here, and a fifth argument makes the match fail.
			if (exp.Length() == 3)
			{
				  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, (Flowable)exp.car));
				  exp = exp.cdr;
				  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, (Flowable)exp.car));
				  exp = exp.cdr;
				  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742, (Flowable)exp.car));
				  exp = exp.cdr;
				  return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only an m18176 compound passes this check; its cdr then goes to z121533.
		/// </summary>
		public Flowable m21534(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return z121533(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable z121533(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; p and q in (m18176 p q) become m18172 and
			// z118173.
			if (exp.Length() == 2)
			{
				  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				  exp = exp.cdr;
				  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				  exp = exp.cdr;
				  return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 0 is the only case handled, for the continuation set up in z121535; any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			Flowable result = null;
			
			switch(label)
			{
				
				case 0:
				    result = m21532((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				    break;
				
			}
			return result;
		}
		
	}
}
