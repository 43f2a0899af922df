/*
 * Handles a call by matching its first argument against a two-argument shape headed by functor
 * z112777. apply binds the arguments, m16372 tries the match through m16374 and z116373, and on
 * success z116375 calls functions from the environment. Otherwise the z116377 fallback yields
 * Compound.nil or Globals.FALSE.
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
	using Zenletia.JLCA.Maps;
	using Win3203MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;

	public class com_ms_win32_MCI_WAVE_SET_PARMS_nBlockAlign : ClosureAtom
	{
		public com_ms_win32_MCI_WAVE_SET_PARMS_nBlockAlign(Environment env) : base(env)
		{
		}

		/// <summary>
		/// apply
		/// </summary>
		
		public override Flowable apply( Compound args, Flowable exp,
			Globals globals)
		{
			Environment env = null ;
			// The environment returned by mmpat is built on the captured this.env and holds the
			// m12756 binding that m16372 reads.
			env = MUtils.mmpat(Win3203MapSymbols.xxxx.m12756, args, this.env)	;
		 
		return m16372(env, globals);
		}

		public Flowable m16372( Environment env, Globals globals)
		{
			Sexp t2 = env.lookupVariable(Win3203MapSymbols.xxxx.m12756).getHead()	;
			Flowable result3 = null	;
			Frame f7 = PairFrame.nil	;
			// The empty stream marks a failed match. Otherwise the stream's head is the frame of
			// bindings, adjoined so z116375 can look up z112773.
			if((result3 = m16374(t2, f7, env, globals)) != (KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)result3.getHead())	;
				return z116375(env, globals);
			}
			else
			{
				if((result3 = z116377(t2, PairFrame.nil, env, globals)) != (KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)result3.getHead())	;
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}				
			}
			
		}

		public Flowable z116377( Sexp expr,Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	
		public Flowable z116375( Environment env, Globals globals)
		{
			// This runs for effect only: forceAllSolutions completes the z112761 call on the value
			// of z116319 before the returned call is built, and its result is dropped.
			env.lookupVariable(Win3203MapSymbols.xxxx.z112761).apply(env.lookupVariable(Win3203MapSymbols.xxxx.z116319).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result of z112779 on the value bound to z112773 is joined with the constant
			// m16376 through consFunc, and that list is passed to z112763, whose result is
			// returned.
			return env.lookupVariable(Win3203MapSymbols.xxxx.z112763).apply(env.lookupVariable(Win3203MapSymbols.xxxx.z112779).apply(env.lookupVariable(Win3203MapSymbols.xxxx.z112773).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Win3203MapSymbols.xxxxx.m16376.cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable m16374( Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			// A null from the check means exp does not have functor z112777.
			if((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, Win3203MapSymbols.xxxx.z112777)) != null)
				return z116373(((Compound) exp).cdr, cframe, env, globals);		
			return KStream.theEmptyStream;
		}

		public Flowable z116373( Compound exp,Frame cframe, Environment env, Globals globals)
		{
			// For (F a b) the cdr (a b) has length 2, which binds z112773 to a and m12774 to b.
			// One or three arguments give the empty stream and send m16372 to its fallback.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Win3203MapSymbols.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Win3203MapSymbols.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;		
			}
		}
	}
}
