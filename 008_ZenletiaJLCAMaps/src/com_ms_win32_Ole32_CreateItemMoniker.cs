/*
 * Accepts one argument expression of the form m18188(m18176(a, b), c, d) and, when it fits,
 * evaluates a call built from functions looked up in the environment. apply matches the arguments
 * under z118155 and z122053 reads that value's head. m22058, z122057, m22056 and z122055 check the
 * functors and collect bindings in a frame. A flatmap continuation, resumed through call label 0,
 * passes the last two arguments to m22054. The first resulting frame is adjoined to the
 * environment before z122059 builds the result; otherwise a fallback yields Compound.nil or
 * Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;


    public class com_ms_win32_Ole32_CreateItemMoniker : ClosureAtom
    {
    		
			public com_ms_win32_Ole32_CreateItemMoniker(Environment env) : 
        			base(env)
        	{
    		}
    		
			/// <summary>
			/// Passes args, z118155 and the captured env to MUtils.mmpat and hands the resulting
			/// environment to z122053, which reads z118155 back from it.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals) 
        	{
    			Environment env1 = null;
    			env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
    			return z122053(env1, globals);
    		}
    	
    		public Flowable z122053(Environment env, Globals globals)
        	{
    			Sexp expr = env.lookupVariable(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
    			Flowable tmp0 = null;
    			Frame cframe = PairFrame.nil;
    			// m22058 returns KStream.theEmptyStream when expr lacks the expected shape;
    			// otherwise its head is a frame binding m18172, z118173, m18740 and z118741,
    			// adjoined so z122059 can look those names up.
    			if ((tmp0 = m22058(expr, cframe, env, globals)) != KStream.theEmptyStream) 
        		{
    				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp0.getHead());
    				return z122059(env, globals);
    			}
    			else 
    			{
        			// z122061 ignores expr and returns the frame it is given, so this branch's
        			// outcome depends on how PairFrame.nil compares with KStream.theEmptyStream: a
        			// non-empty answer gives Compound.nil, otherwise Globals.FALSE.
        			if ((tmp0 = z122061(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        			{
    					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp0.getHead());
    					return Compound.nil;
    				} else
        			return Globals.FALSE;
       			}
    		}
    	
			public Flowable z122061(Sexp expr, Frame cframe, Environment env, Globals globals) 
        	{
    			return cframe;
    		}
    	
			/// <summary>
			/// The first two calls run only for their effects; forceAllSolutions drives each to
			/// completion before the returned value is built.
			/// </summary>
			public Flowable z122059(Environment env, Globals globals)
        	{
    			// m18160 receives the value of m21524, and m21538 receives the bound m18172 value,
    			// each as one argument crossed with Compound.consFunc onto Compound.nil.
    			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.
					lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, 
					Compound.nil), null, globals).forceAllSolutions();
    			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.
					lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, 
					Compound.nil), null, globals).forceAllSolutions();
    			// z118191 gets two arguments: m18162 applied to z118163(m18164()) and the constant
    			// m22060, then m18192 applied to m18178 of the bound m18740 value and m18178 of
    			// the bound z118741 value.
    			return env.
					lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.
					lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).
					apply((Compound)Compound.nil, null, globals).
					cross(Compound.consFunc, Compound.nil), null, globals).
					cross(Compound.consFunc, (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
					xxxxx.m22060).cross(Compound.consFunc, Compound.nil)), null, globals).
					cross(Compound.consFunc, env.
					lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
					xxxx.m18178).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
					xxxx.m18740).
					cross(Compound.consFunc, Compound.nil), null, globals).
					cross(Compound.consFunc, (Flowable)env.
					lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).
					apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
					xxxx.z118741).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
					Compound.nil)), null, globals).
					cross(Compound.consFunc, Compound.nil)), null, globals);
			}

    		/// <summary>
    		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for
    		/// functor m18188, then passes its argument list (the cdr) to z122057.
    		/// </summary>
    		public Flowable m22058(Sexp exp, Frame cframe, Environment env, 
				Globals globals)
        	{
    			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
        			return z122057(((Compound)exp).cdr, cframe, env, globals);
    			return KStream.theEmptyStream;
    		}
    		
			/// <summary>
			/// The first argument must match m18176 through m22056; each frame it yields is
			/// continued by flatmap, which hands the remaining arguments to m22054. Example:
			/// m18188(m18176(a, b), c, d) binds a and b, then c and d. An empty argument list gives
			/// the empty stream.
			/// </summary>
			public Flowable z122057(Compound exp, Frame cframe, Environment env, Globals 
				globals)
        	{
				if (!(exp == Compound.nil))
        		{
    				Flowable cstream = (Flowable)m22056(((Compound)exp).car, cframe, env, 
						globals);
    				// The state array order (rest, env, globals) must match the casts in call
    				// label 0.
    				return cstream.flatmap(new GenericInternalFunction(this, 0, new object[] {((
						Compound)exp).cdr, env, globals}));
				}
				else
    				{
    					return KStream.theEmptyStream;
    				}
    		}
    		
			/// <summary>
			/// Succeeds only for exactly two remaining arguments, binding m18740 and z118741 onto
			/// the frame from the m18176 match, so m18188(m18176(a, b), c) yields the empty stream.
			/// </summary>
			public Flowable m22054(Compound exp, Frame cframe, Environment env, Globals 
				globals)
        	{
    			if (exp.Length() == 2)
        		{
    				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new 
						Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
						xxxx.m18740, (Flowable)exp.car));
    				exp = ((Compound)exp.cdr);
    				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new 
						Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
						xxxx.z118741, (Flowable)exp.car));
    				exp = ((Compound)exp.cdr);
    				return cframe;
    			}
    			else 
    			{
        			return KStream.theEmptyStream;
        		}
    		}
    		/// <summary>
    		/// Same functor check as m22058, but for m18176, applied to the outer expression's
    		/// first argument.
    		/// </summary>
    		public Flowable m22056(Sexp exp, Frame cframe, Environment env, 
				Globals globals)
        	{
    			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
        			return z122055(((Compound)exp).cdr, cframe, env, globals);
    			return KStream.theEmptyStream;
    		}
    		
			/// <summary>
			/// Binds exactly two arguments, the first to m18172 and the second to z118173, on top
			/// of the frame passed in; any other length yields the empty stream.
			/// </summary>
			public Flowable z122055(Compound exp, Frame cframe, Environment env, 
				Globals globals)
        	{
    			if (exp.Length() == 2)
        		{
    				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new 
						Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
						xxxx.m18172, (Flowable)exp.car));
    				exp = ((Compound)exp.cdr);
    				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new 
						Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
						xxxx.z118173, (Flowable)exp.car));
    				exp = ((Compound)exp.cdr);
    				return cframe;
    			}
    			else 
    			{
        			return KStream.theEmptyStream;
        		}
    		}
    		
			/// <summary>
			/// Label 0 resumes z122057's work with its packed state and the frame from m22056 as
			/// arg; any other label returns null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
        	{
    			Flowable from = default(Flowable);
    			switch (label) {
    				case 0:
						from = this.m22054(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), 
							((Globals)state[2]));
        				break;
    			}
    			return from;
    		}
    }
}
