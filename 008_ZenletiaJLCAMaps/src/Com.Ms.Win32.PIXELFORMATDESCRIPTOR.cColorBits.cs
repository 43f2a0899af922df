/*
 * Matches a call's arguments and evaluates a body when the matched value has the expected shape.
 * apply matches args against m8 with MUtils.mmpat, then m2362 takes the head of the m8 binding.
 * m2364 and z12363 test that value and build a frame binding m26 and z127, which extends the
 * environment for z12365. If the predicate fails, the alternative returns Compound.nil, and
 * Globals.FALSE is returned only if both attempts give KStream.theEmptyStream.
 */
namespace Zenletia.JLCA.Maps
{
	
	
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using boolean = System.Boolean;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	
	public class com_ms_win32_PIXELFORMATDESCRIPTOR_cColorBits:ClosureAtom
	{
		
		
		public com_ms_win32_PIXELFORMATDESCRIPTOR_cColorBits(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv; matchEnv = null;
			// MUtils.mmpat matches args against the pattern m8 in the inherited env, and m2362
			// then reads m8 back from the resulting environment.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2362(matchEnv, globals);
		}
		
		public Flowable m2362(Environment env, Globals globals)
		{
			// Only the head of the m8 binding is tested, so anything after it is never examined by
			// either branch.
			Sexp returnign; returnign = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable r; r = null;
			// Both attempts start from an empty frame, so every binding comes from the predicate's
			// own match and none leak between branches.
			Frame cframe; cframe = PairFrame.nil;
			// Predicate 
			if ((r = m2364(returnign, cframe, env, globals)) != KStream.theEmptyStream)
			{
				//Extend the environment with the arguments
				env = env.adjoin((Frame) r.getHead());
				//Evaluates the body
				return z12365(env, globals);
			}
			// Alternative
			else if ((r = z12367(returnign, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				//Extend the environment with the arguments
				env = env.adjoin((Frame) r.getHead());
				//Evaluates the body
				return Compound.nil;
			}
			// All the Match failed
			else
				return Globals.FALSE;
		}
		
		public Flowable z12367(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame it is given without adding bindings, and m2362 passes
			// PairFrame.nil, so this branch adjoins an empty frame.
			return cframe;
		}
		
		public Flowable z12365(Environment env, Globals globals)
		{
			// z113 is applied to a one-element list made by consing z12245 onto Compound.nil.
			// forceAllSolutions runs that call to completion before the return value is built, and
			// its result is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12245).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Worked example: if m26 holds v, m32 is applied to (v) giving w, and m16 is applied
			// to the two-element list (w c), where c is the constant xxxxx.m2366.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2366).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		public Flowable m2364(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means exp does not match m30, and the empty
			// stream makes m2362 try the alternative. On a match, only the cdr, the elements after
			// the head, goes on to z12363.
			if ( (exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z12363(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z12363(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two elements are required: for (a b), a is bound to m26 and b to z127, while
			// one or three elements yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				// Adds to the frame returned by the previous addBinding, so the returned frame
				// holds both names.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
