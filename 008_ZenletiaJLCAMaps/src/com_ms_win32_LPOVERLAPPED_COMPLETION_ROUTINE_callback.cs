/*
 * Implements a callable closure that matches the head of its bound argument against one compound
 * pattern and, on a match, evaluates a fixed body. apply binds the arguments with MUtils.mmpat,
 * and z113585 then tries m13590. m13590 checks the functor and passes the argument list to
 * z113589, which matches the first argument with m13588 and chains the rest through flatmap into
 * call, and so into m13586. Each matcher yields either an extended Frame or
 * KStream.theEmptyStream. A successful frame is adjoined to the environment before z113591 runs
 * the body.
 */
using System;
using Zenletia.JLCA.Maps; using Zenletia.Kablok.Runtime.matcher;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
using Zenletia.Kablok.Runtime;using Zenletia.Kablok.Runtime.evaluator; using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable; using System.Threading;using Zenletia.Kablok.Runtime.utils;


using Zenletia.Kablok.Runtime.evaluator.environments;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LPOVERLAPPED_COMPLETION_ROUTINE_callback : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

	    public com_ms_win32_LPOVERLAPPED_COMPLETION_ROUTINE_callback(Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    			
			Environment env3 = null;
			// mmpat matches the whole argument list against the parameter pattern, and the
			// environment it returns has xxxx.m12756 bound for z113585.
			env3 = MUtils.mmpat(xxxx.m12756, args, env);
				return z113585(env3, globals);
		}
		public Flowable z113585(Environment env, Globals globals)
		{
		    // Only the head of the bound value is matched against the pattern.
		    Sexp exp2 = env.lookupVariable(xxxx.m12756).getHead();
		    Flowable try__1_results18 = null;
		    Frame h3 = PairFrame.nil;
		    
		    // A non-empty result means a match, and its head is the frame of bindings; adjoining
		    // it makes the matched pieces visible to z113591.
		    if (((try__1_results18 = m13590(exp2, h3, env, globals)) != KStream.theEmptyStream))
		    { 
		        env = env.adjoin((Frame) try__1_results18.getHead());
		        return z113591(env, globals);
		        
		    }else 
		    {
		        
		        // The second clause returns Compound.nil when m13592 gives anything other than the
		        // empty stream, and Globals.FALSE otherwise.
		        if (((try__1_results18 = m13592(exp2, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
		        { 
		            env = env.adjoin((Frame) try__1_results18.getHead());
		            return (Compound.nil);
		            
		        }else 
		        {
		            
		            return Globals.FALSE;
		        }
		    }
		}
		
	    public Flowable m13592(Sexp expr, Frame cframe, Environment env, Globals globals)

		{				
			// Adds no bindings and ignores the expression, returning the given frame unchanged.
			return cframe;
		}
	
		public Flowable z113591(Environment env, Globals globals)
		{
		    // Both calls run z112761 on a one-element list built by consing onto Compound.nil, and
		    // forceAllSolutions drives every solution. Their results are discarded, and they run
		    // before the returned expression is built.
		    env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z113577).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		    env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m13578).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		    // Returns m12792 applied to two items: z112763 of (z112779 of z112773, xxxxx.z11917),
		    // and z112793 of z112779 applied to each of z112833, m12834 and z112835 in that order.
		    return env.lookupVariable(xxxx.m12792).apply(env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z11917.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z112793).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112833).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.m12834).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112835).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m13590(Sexp exp, Frame cframe, Environment env, Globals globals)
		{			
			// The result is used only when it is not null, so the cast to Compound below happens
			// only after the functor check passes; its cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112789)) != null)
			{
				return z113589(((Compound) exp).cdr, cframe, env, globals);
				
			}else 
			{		
				return KStream.theEmptyStream;
			}	

		}
		public Flowable z113589(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // An empty argument list cannot match.
		    if (exp != Compound.nil)
		    {
		        // For each frame from the first argument, flatmap calls back into call with label
		        // 0, carrying the remaining arguments, env and globals. With arguments (z112777(a,
		        // b), c, d, e), the first step binds a and b, and the second binds c, d and e.
		        return m13588(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		        
		    }else 
		    {
		        return KStream.theEmptyStream;
		    }
		}
		public Flowable m13586(Compound exp, Frame cframe, Environment env, Globals globals)
		{			
			// Needs exactly three remaining arguments, so four in total, each bound in order into
			// the frame that is returned.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z112833, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(xxxx.m12834, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(xxxx.z112835, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				return cframe;
				
			}else 
			{		
				return KStream.theEmptyStream;
			}	

		}
		public Flowable m13588(Sexp exp, Frame cframe, Environment env, Globals globals)
		{			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
			{
				return z113587(((Compound) exp).cdr, cframe, env, globals);
				
			}else 
			{		
				return KStream.theEmptyStream;
			}	

		}
		public Flowable z113587(Compound exp, Frame cframe, Environment env, Globals globals)
		{			
			// The first argument must have exactly two arguments, bound to z112773 and m12774.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z112773, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				return cframe;
				
			}else 
			{		
				return KStream.theEmptyStream;
			}	

		}
		
		/// <summary>
		/// Continuation for GenericInternalFunction: arg is a frame produced by m13588, and state
		/// holds what z113589 packed. Any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
		    Flowable ret = null;
		    switch(label) 
		    { 
		    case 0:
		        ret = m13586(((Compound)state[0]),((Frame)(object)arg),((Environment)state[1]),((Globals)state[2]));
		        break;
		    }
		    
		    return ret;
		}
	}
}
