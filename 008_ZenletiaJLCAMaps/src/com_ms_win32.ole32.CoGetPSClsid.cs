/*
 * Implements a closure that pattern-matches its argument list and rewrites one matched shape into
 * a nested call built from variables in the environment. The apply method binds the arguments
 * under one symbol, and z121709 then tests that value against a fixed shape. The shape check is
 * split across several methods: m21714 checks the outer functor, z121713 and m21712 match the
 * first element, and call, through label 0, hands the rest to m21710. On success, z121715 runs two
 * side-effect calls and then returns the built result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{	
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.matcher;
	using com_ms_win32_Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
	
	/// <summary>
	/// com_ms_win32_Ole32_CoGetPSClsid package for JLCA. 
	/// </summary>
	public class com_ms_win32_Ole32_CoGetPSClsid:ClosureAtom
	{
		/// <summary>
		/// Creates new closure based on the environment where the lambda primitive was called.
		/// </summary>
		/// <param name="env">The environment where the lambda primitive was called.</param>
		public com_ms_win32_Ole32_CoGetPSClsid(Environment env) : base(env){}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment tenv = null;

			// MUtils.mmpat binds args to the symbol z118155, and the resulting environment holds
			// that binding for z121709 to look up.
			tenv = MUtils.mmpat(com_ms_win32_Symbols.xxxx.z118155,args,env);

			return z121709(tenv,globals);
		}

		public Flowable z121709(Environment env,Globals globals)
		{
			Sexp z118155 = env.lookupVariable(com_ms_win32_Symbols.xxxx.z118155).getHead();
			Flowable flow__32690 = null;
			Frame cframe__32689 = PairFrame.nil;

			// The first solution frame is adjoined to env so that z121715 can look up m18172,
			// z118173 and z121549 by name.
			if((flow__32690 = m21714(z118155,cframe__32689,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow__32690.getHead());
								return z121715(env,globals);
			}

			else
				if((flow__32690 = z121717(z118155,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) flow__32690.getHead());
					return Compound.nil;
				}

			// Globals.FALSE is returned only when neither the shape match nor the fallback
			// produces a frame.
			return Globals.FALSE;
		}

		public Flowable z121717(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		public Flowable z121715(Environment env,Globals globals)
		{
			// Each of these calls is forced with forceAllSolutions, so its effects happen before
			// the result expression below is built.
			env.lookupVariable(com_ms_win32_Symbols.xxxx.m18160).apply(env.lookupVariable(com_ms_win32_Symbols.xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(com_ms_win32_Symbols.xxxx.m21538).apply(env.lookupVariable(com_ms_win32_Symbols.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The result is z118191 applied to two arguments: first, m18162 applied to the result
			// of z118163 on m18164's output together with the constant m21716; second, m18192
			// applied to m18178 applied to z121549.
			return env.lookupVariable(com_ms_win32_Symbols.xxxx.z118191).apply(env.lookupVariable(com_ms_win32_Symbols.xxxx.m18162).apply(env.lookupVariable(com_ms_win32_Symbols.xxxx.z118163).apply(env.lookupVariable(com_ms_win32_Symbols.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)com_ms_win32_Symbols.xxxxx.m21716).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(com_ms_win32_Symbols.xxxx.m18192).apply(env.lookupVariable(com_ms_win32_Symbols.xxxx.m18178).apply(env.lookupVariable(com_ms_win32_Symbols.xxxx.z121549).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable m21714(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the functor is not m18188, so the
			// match fails with the empty stream.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,com_ms_win32_Symbols.xxxx.m18188)) != null)
				return z121713(((Compound) exp).cdr,cframe,env,globals);
	
			return KStream.theEmptyStream;
		}

		public Flowable z121713(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// An empty argument list fails at once; otherwise every frame from matching the first
			// element is passed, along with the remaining elements, to label 0.
			if(exp != Compound.nil)
				return m21712(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp.cdr,env,globals));
			return KStream.theEmptyStream;
		}

		public Flowable m21710(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The tail must hold exactly one element, for example (c), which binds z121549 to c; a
			// tail of two or more elements fails.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(com_ms_win32_Symbols.xxxx.z121549,exp.car));
				return cframe;
			}
	
			return KStream.theEmptyStream;
		}

		public Flowable m21712(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,com_ms_win32_Symbols.xxxx.m18176)) != null)
				return z121711(((Compound) exp).cdr,cframe,env,globals);
	
			return KStream.theEmptyStream;
		}

		public Flowable z121711(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The check for exactly two arguments guarantees that both car reads below are valid,
			// binding m18172 and z118173 in order.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(com_ms_win32_Symbols.xxxx.m18172,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(com_ms_win32_Symbols.xxxx.z118173,exp.car));
				exp = exp.cdr;
				return cframe;
			}
	
			return KStream.theEmptyStream;
		}

		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result = null;
			// Label 0 is the only continuation, and it is the one created in z121713; any other
			// label returns null.
			switch(label)			{
				case 0:
					result = m21710((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
			}
			return result;
		}

	}
}
