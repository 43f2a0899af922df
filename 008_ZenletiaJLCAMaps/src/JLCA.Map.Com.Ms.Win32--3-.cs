/*
 * Defines three closure atoms for the Kablok runtime that share one clause-dispatch shape. Each
 * apply binds the incoming arguments to m12756 in an environment built from the closure's captured
 * env, and a dispatcher takes the head of that binding and tries a structural matcher keyed on a
 * functor from the xxxx table. On a match, the matcher's frame of bindings is adjoined to the
 * environment and a body method evaluates nested calls to functions looked up there. Otherwise a
 * fallback clause yields Compound.nil, or Globals.FALSE if the fallback also reports no match. The
 * first two classes differ only in the xxxxx constant their body passes along, while the third
 * matches a one-argument form and builds a deeper call chain.
 */
using System;

namespace Zenletia.JLCA.Maps
{
  //"lpstrDeviceType"
	public class com_ms_win32_MCI_ANIM_OPEN_PARMS_lpstrDeviceType : 
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
    //Constructors
	  public com_ms_win32_MCI_ANIM_OPEN_PARMS_lpstrDeviceType (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env){}	

    /// <summary>
    /// Runtime entry point: the result stream comes from the dispatcher below, fed by args and the
    /// env captured at construction.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable           exp,
			Zenletia.Kablok.Runtime.evaluator.Globals                    globals)
		{		
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;		
			// mmpat matches args against the pattern m12756 in this.env; the dispatcher looks
			// m12756 up again in newEnv, so the two must use the same key for the clauses to see
			// the arguments.
			newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat (
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,
				args,
				this.env);
		  // newEnv is passed rather than this.env, so the dispatcher and body see the m12756
		  // binding just made.
		  return this.z114817(newEnv,globals);
		}	

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114817(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the m12756 value is examined by the clauses; it is the expression
			// both matchers below receive.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp aVMS3_ = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aVMS4_ = null;
			// Every clause starts from the empty PairFrame.nil and grows it with addBinding, so a
			// clause's frame holds only the names that clause matched.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clauses are tried in order and the functor clause comes first; theEmptyStream is the
			// no-match sentinel and is compared by reference, so a matcher must return that exact
			// instance to signal failure.
			if ((aVMS4_ = this.z114819(aVMS3_, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matcher returns its frame as a Flowable; its head is cast back to Frame and
				// adjoined so the body can look up z112773 and m12774 by name.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aVMS4_.getHead());
        // The body's stream becomes the result of the whole apply call.
        return this.m14820(env,globals);
			}
			else if ( (aVMS4_ = this.m14822(aVMS3_, cframe, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aVMS4_.getHead());
        // A head that fails the functor clause but passes the fallback yields an empty list rather
        // than Globals.FALSE.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }	
			else
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;	
     
		}
		/// <summary>
		/// Fallback clause: it binds nothing and hands back the frame it was given, so the else-if
		/// branch succeeds whenever that frame is not the theEmptyStream instance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14822(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
      
      return cframe;
		}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14820(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
       // Calls the function bound to z112761 with a one-element argument list built by consing the
       // value of m14770 onto nil; forceAllSolutions drives that stream to completion before the
       // return value is built, and its result is discarded, so only its effects matter.
       env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14770)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
      // Read innermost first: z112779 is applied to a one-element list holding the value of
      // z112773, its result is consed in front of a list holding z114821 from xxxxx, and z112763
      // receives that two-element list. With z112773 bound to a, this is z112763(z112779(a),
      // z114821). Every inner apply gets null for exp.
      return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114821).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    }

    /// <summary>
    /// First clause matcher: it checks the head against functor z112777 and, on success, hands the
    /// cdr of the checked compound (the argument part) to m14818.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114819(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is overwritten with the checker's result; null means the head does not have this
			// functor and the clause returns theEmptyStream.
			if ((( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777) ) != null ) )
				return this.m14818(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14818(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required. For a head (F a b), exp here is (a b), giving
			// z112773 = a and m12774 = b; (F a) or (F a b c) fail the check and send the
			// dispatcher to the fallback clause.
			if(exp.Length() == 2)
			{
				// The first argument goes to z112773 before exp is advanced, so the binding order
				// follows argument position.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// After one cdr step, car is the second argument, which is bound to m12774.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				// The frame itself is returned as the Flowable the dispatcher tests against
				// theEmptyStream and later unwraps with getHead.
				return cframe;				
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
  
  
  //"lpstrElementName"
	public class com_ms_win32_MCI_ANIM_OPEN_PARMS_lpstrElementName : 
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
    //Constructors
	  public com_ms_win32_MCI_ANIM_OPEN_PARMS_lpstrElementName (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env){}	

    /// <summary>
    /// Same entry path as the lpstrDeviceType closure: args are bound to m12756 and the dispatcher
    /// below produces the result.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable           exp,
			Zenletia.Kablok.Runtime.evaluator.Globals                    globals)
		{		
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;		
			// Binding the arguments under m12756 is what lets z114827 find them again by lookup.
			newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat (
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,
				args,
				this.env);
		  return this.z114827(newEnv,globals);
		}	

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114827(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the m12756 value is dispatched on, as in the first class.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp aVMS3_ = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aVMS4_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The functor clause is tried first; a reference match on theEmptyStream means no
			// match.
			if ((aVMS4_ = this.z114829(aVMS3_, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the matched frame exposes z112773 and m12774 to m14830.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aVMS4_.getHead());
        return this.m14830(env,globals);
			}
			else if ( (aVMS4_ = this.m14832(aVMS3_, cframe, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aVMS4_.getHead());
        // As in the first class, a fallback match yields Compound.nil instead of Globals.FALSE.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }	
			else
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;	
     
		}
		/// <summary>
		/// Returns its starting frame unchanged, so this clause binds no names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14832(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
      
      return cframe;
		}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14830(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
       // Same side-effecting call as in the first class: z112761 applied to a list of the m14770
       // value, forced fully and its result dropped.
       env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14770)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
      // Same chain as lpstrDeviceType with z114831 as the constant: with z112773 bound to a, the
      // result is z112763(z112779(a), z114831).
      return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114831).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    }

    /// <summary>
    /// Uses the same functor z112777 as the first class, so both closures accept heads of identical
    /// shape.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114829(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777) ) != null ) )
				return this.m14828(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14828(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Two-argument guard: (F a b) binds z112773 = a and m12774 = b, and any other length
			// returns theEmptyStream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				// The returned frame is the success value the dispatcher unwraps with getHead.
				return cframe;				
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
  //"com.ms.win32.MCI_ANIM_OPEN_PARMS"
  public class com_ms_win32_MCI_ANIM_OPEN_PARMS_MCI_ANIM_OPEN_PARMS : 
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  	{
    //Constructors
	  public com_ms_win32_MCI_ANIM_OPEN_PARMS_MCI_ANIM_OPEN_PARMS (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env){}	

    /// <summary>
    /// Entry point for the com.ms.win32.MCI_ANIM_OPEN_PARMS closure, using the same m12756 binding
    /// step as the other two.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable           exp,
			Zenletia.Kablok.Runtime.evaluator.Globals                    globals)
		{		
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;		
			newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat (
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,
				args,
				this.env);
		  return this.z114837(newEnv,globals);
		}	

		/// <summary>
		/// Same two-clause dispatch, but the first clause is keyed on functor z112789 and binds
		/// only m12774.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114837(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp aVMS3_ = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aVMS4_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// As before, only a matcher result other than the theEmptyStream instance selects the
			// body.
			if ((aVMS4_ = this.z114839(aVMS3_, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aVMS4_.getHead());
        return this.m14840(env,globals);
			}
			else if ( (aVMS4_ = this.z114841(aVMS3_, cframe, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aVMS4_.getHead());
        // A fallback match returns Compound.nil.
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }	
			else
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;	
     
		}
		/// <summary>
		/// Fallback clause that binds nothing and returns its input frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114841(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
      
      return cframe;
		}

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14840(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
       // Runs and fully forces z112761 on a one-element list of the m14770 value before the main
       // expression; the forced result is not used.
       env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14770)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
      // Read innermost first: z112765 is applied to an empty argument list; its result, as a
      // one-element list, goes to m12764; that result is paired with z114771 from xxxxx and passed
      // to z112763; that result is paired with z112793 called with no arguments and passed to
      // m12792; z112791 receives a one-element list of the final value. Written out:
      // z112791(m12792(z112763(m12764(z112765()), z114771), z112793())). C# evaluates left to
      // right, so the z112765 chain runs before z112793 is called.
      return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)).apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114771).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).cross(( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    }

    /// <summary>
    /// Checks the head against functor z112789 and passes the cdr of the checked compound to
    /// m14838.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z114839(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the checker means a different functor, giving theEmptyStream.
			if ((( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789) ) != null ) )
				return this.m14838(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m14838(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument is required, tested directly on the list rather than with
			// Length. For (G a), exp is (a): it is not nil and its cdr is nil. For (G), exp is
			// nil; for (G a b), the cdr is non-nil; both return theEmptyStream.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The single argument is bound to m12774, the same name the two-argument matchers
				// use for their second position.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;	
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
