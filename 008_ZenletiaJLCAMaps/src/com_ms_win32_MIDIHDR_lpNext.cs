/*
 * Uses the pattern test of the dwUser and lpData closures, differing only in returning the z112779
 * value paired with m17286. Calling apply binds m12756 and hands control to m17282. That method
 * asks m17284 and z117283 whether the head of the binding is z112777 with two items. If so, it
 * binds them to z112773 and m12774 and adjoins that frame for z117285. If not, it falls back to
 * Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_MIDIHDR_lpNext:ClosureAtom
	{
		public com_ms_win32_MIDIHDR_lpNext(Environment env)
			:base(env)
		{
		}
		
		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
			// Start of the body	
			return  m17282(env, globals);
			// End of the body
		}
		
		
		public  Flowable m17282(Environment env, Globals globals)
		{
			
			Sexp frame = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable stream;
			Frame cframe = PairFrame.nil;
					
			// The stream's head is the frame built by z117283; adjoin must precede z117285, which
			// reads z112773 from env.
			if ((stream = m17284(frame, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(stream.getHead())));
				return z117285(env, globals);
			}
			else if ((stream = z117287(frame, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(stream.getHead())));
				return Compound.nil;
			}
			// Reached only if both the match and the fallback return KStream.theEmptyStream.
			return Globals.FALSE;
			
		}
		
		
		public  Flowable z117287(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		public  Flowable z117285(Environment env, Globals globals)
		{
			// Forces all solutions of z112761 applied to z117207 and keeps none of them, before
			// the result below is computed.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117207).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), null, globals).cross((InternalFunction)(Compound.consFunc), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17286)).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))), null, globals);
		}
		
		
		public  Flowable m17284(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null return is the matched expression, whose cdr is the item list checked by
			// z117283.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null)
			{
				
				return z117283(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable z117283(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A length other than 2, such as 0 or 3, produces no bindings and returns the empty
			// stream.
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
