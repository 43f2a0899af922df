/*
 * Turns one argument form into a call built from environment bindings, trying three rules in
 * order. apply binds the incoming argument list under m79940 through MUtils.mmpat. evaluateRules
 * then takes the head of that binding and tests it against matchPrimaryPattern, matchAlternative
 * and matchDefault, stopping at the first that does not yield KStream.theEmptyStream. A match
 * gives a Frame of bindings, which is adjoined to the environment before the result expression
 * reads them back with lookupVariable. The alternative rule chains matchInnerPattern into
 * bindSingleArgument through a GenericInternalFunction, which re-enters this object through call
 * with label 0.
 */
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.parser.sexpressions;


using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps

{
	public class com_ms_fx_FloatPoint_y : ClosureAtom
	{
	

		public com_ms_fx_FloatPoint_y(Environment env):base (env)

		{
		
		}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)

		{

			Environment matchEnv=null;



			matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);

			return evaluateRules(matchEnv, globals);

		}


		public Flowable evaluateRules(Environment env, Globals globals)

		{



		
		// Only the head of the m79940 binding is matched, and each rule starts building its
		// bindings from the empty PairFrame.nil.
		System.Object o = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			
			Flowable aux;
			Frame cframe = PairFrame.nil;
			
			if ((aux = matchPrimaryPattern((Sexp) o, cframe, env, globals)) != KStream.theEmptyStream)
			{

	
				// Adjoining the first frame of aux makes z180033 and m79970 visible to the lookups
				// below; without this step those lookups would not see this match's bindings.
				env = env.adjoin((Frame) aux.getHead());

				// Applies m79982 to a two-element list: z179987 applied to the z180033 binding,
				// followed by xxxxx.z14617. Each cross(Compound.consFunc, ...) puts one item in
				// front of the list given after it, and the list ends in Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z14617.cross(Compound.consFunc,Compound.nil)),null, globals);
			

			}
			
			else if ((aux = matchAlternative((Sexp) o, cframe, env, globals)) != KStream.theEmptyStream)
			{

	
				env = env.adjoin((Frame) aux.getHead());

				// Wraps the primary rule's result: z180153 is applied to that same m79982 call and
				// to z179987 applied to the z180149 binding set by bindSingleArgument.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180153).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z14617.cross(Compound.consFunc,Compound.nil)),null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180149).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,Compound.nil)),null, globals);
			

			}

			
			else if ((aux = matchDefault((Sexp) o, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{

	
				env = env.adjoin((Frame) aux.getHead());

				return Compound.nil;
			

			}
			

			// Reached only when all three rules yield KStream.theEmptyStream.
			return Globals.FALSE;
			

		}



		/// <summary>
		/// Returns the frame it is handed unchanged, so this rule fails only if that frame is
		/// KStream.theEmptyStream itself.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)

		{
return cframe;

  }



		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression accepts exp with functor m80152; the
		/// argument list (cdr) is then passed to matchAlternativeArgs.
		/// </summary>
		public Flowable matchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)

		{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80152)) != null)
	
	return matchAlternativeArgs(((Compound) exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;

		}


		public Flowable matchAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals)

		{



		if (exp != Compound.nil )
		{

			
			// The first argument must pass matchInnerPattern, and flatmap then hands the resulting
			// frame to call with label 0, which checks the remaining arguments. The state array
			// order (rest, env, globals) must match the casts in call.
			return matchInnerPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
	}
		 else return KStream.theEmptyStream;
		
		

		}



		/// <summary>
		/// Succeeds only for a list of exactly one element and binds that element to z180149. For
		/// (x) it returns the frame with z180149 = x added; () or (x y) gives
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable bindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)

		{
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
			
			
			
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180149, (Flowable) exp.car));
				
				return cframe;
				}

return KStream.theEmptyStream;
		}



		public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)

		{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
	
	return bindInnerPair(((Compound) exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;

		}


		/// <summary>
		/// Requires exactly two arguments: the first is bound to z180033 and the second to m79970,
		/// and each addBinding returns the extended frame.
		/// </summary>
		public Flowable bindInnerPair(Compound exp, Frame cframe, Environment env, Globals globals)

		{
if(exp.Length()==2)
{
			
			
			
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable) exp.car));

exp=exp.cdr;				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable) exp.car));
				
				
exp=exp.cdr;
			return cframe;
	}
		
		else return KStream.theEmptyStream;

		}



		/// <summary>
		/// Uses the same functor check (m80036) and the same two bindings as matchInnerPattern, but
		/// applies them to the whole expression rather than to one argument.
		/// </summary>
		public Flowable matchPrimaryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)

		{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
	
	return bindPrimaryPair(((Compound) exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;

		}


		public Flowable bindPrimaryPair(Compound exp, Frame cframe, Environment env, Globals globals)

		{
if(exp.Length()==2)
{
			
			
			
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable) exp.car));

exp=exp.cdr;				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable) exp.car));
				
				
exp=exp.cdr;
			return cframe;
	}
		
		else return KStream.theEmptyStream;

		}



		/*OVERRIDE*/

		public override Flowable call(int label, System.Object[] state, Sexp arg)

		{

                      if (label == 0)
                      {
			return bindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                      }

                      // Any label other than 0 yields null.
                      return null;

		}



	
	}

}
