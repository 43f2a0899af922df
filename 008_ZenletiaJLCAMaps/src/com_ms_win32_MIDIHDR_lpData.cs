/*
 * Applies the same two-item pattern test as the dwUser closure, but its result pairs the z112779
 * value with m17276. apply binds m12756. m17272 then calls m17274, which checks the head of that
 * binding for functor z112777 and passes its cdr to z117273. A successful match yields a frame
 * that binds z112773 and m12774. That frame is adjoined before z117275 runs. A failed match ends
 * in the fallback branch.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MIDIHDR_lpData:ClosureAtom
	{
		public com_ms_win32_MIDIHDR_lpData(Environment env)
			:base(env)
		{
		}
		
		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Environment env = null;
			// The environment built here extends this.env, the one captured at construction, not
			// the caller's.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
			// Start of the body	
			return  m17272(env, globals);
			// End of the body
		}
		
		
		public  Flowable m17272(Environment env, Globals globals)
		{
			
			Sexp frame = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable stream;
			Frame cframe = PairFrame.nil;
					
			if ((stream = m17274(frame, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(stream.getHead())));
				return z117275(env, globals);
			}
			else if ((stream = z117277(frame, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(stream.getHead())));
				return Compound.nil;
			}
			return Globals.FALSE;
			
		}
		
		
		public  Flowable z117277(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Ignores expr and returns cframe as is, so the else branch in m17272 never inspects
			// the argument.
			return cframe;
		}
		
		
		public  Flowable z117275(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117207).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			// Builds the result in three layers: z112779 applied to an argument made from z112773
			// through cross with consFunc, that result combined the same way with m17276, and
			// z112763 applied to the whole.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), null, globals).cross((InternalFunction)(Compound.consFunc), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17276)).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))), null, globals);
		}
		
		
		public  Flowable m17274(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by z112777, in which
			// case the empty stream tells m17272 there was no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null)
			{
				
				return z117273(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable z117273(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first item is bound to z112773 and the second to m12774, in that order.
			if (exp.Length() == 2)
			{
				cframe = ((Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, ((Flowable)(exp.car))))));
				exp = exp.cdr;
				cframe = ((Frame)(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable)(exp.car))))));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
