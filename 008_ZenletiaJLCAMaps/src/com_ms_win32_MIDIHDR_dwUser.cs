/*
 * Checks whether a call's argument has the shape z112777 with exactly two items and, if so,
 * computes a result from closures found in the environment. apply binds m12756 from the arguments.
 * m17262 tests the head of that binding through m17264 and z117263. On a match it binds the two
 * items to z112773 and m12774, adjoins that frame, and lets z117265 build the value. Otherwise the
 * fallback yields Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_MIDIHDR_dwUser:ClosureAtom
	{
		public com_ms_win32_MIDIHDR_dwUser(Environment env)
			:base(env)
		{
		}
		
		
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Environment env = null;
			// MUtils.mmpat layers the m12756 binding over the closure's captured env; m17262 reads
			// that binding, so this step must come first.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			
			// Start of the body	
			return  m17262(env, globals);
			// End of the body
		}
		
		
		public  Flowable m17262(Environment env, Globals globals)
		{
			
			Sexp frame = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable stream;
			Frame cframe = PairFrame.nil;
					
			// A match returns the two-binding frame itself as the stream head; adjoining it lets
			// z117265 look up z112773 by name.
			if ((stream = m17264(frame, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(stream.getHead())));
				return z117265(env, globals);
			}
			else if ((stream = z117267(frame, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(stream.getHead())));
				return Compound.nil;
			}
			return Globals.FALSE;
			
		}
		
		
		public  Flowable z117267(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame it is given unchanged, so the fallback outcome depends only on
			// PairFrame.nil differing from KStream.theEmptyStream.
			return cframe;
		}
		
		
		public  Flowable z117265(Environment env, Globals globals)
		{
			// The result of z112761 is forced with forceAllSolutions and then dropped; only
			// running it matters, and it happens before the returned value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117207).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)), null, globals).cross((InternalFunction)(Compound.consFunc), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17266)).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil))), null, globals);
		}
		
		
		public  Flowable m17264(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null)
			{
				
				return z117263(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable z117263(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two items are required: a form with one or three items gives the empty
			// stream, sending m17262 to its fallback.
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
