/*
 * Implements a callable closure that binds its argument list to m77840, takes the first element of
 * that binding's value and picks one of three results by matching that element against patterns
 * tried in a fixed order. A compound headed by functor z177913 with exactly two arguments yields
 * the value of z177861. One headed by z177913 with exactly one argument yields the nested call
 * z178545(z177917(m78546(), z177919())). Anything else yields Compound.nil. Each pattern method
 * returns either a frame of bindings or KStream.theEmptyStream, and m78776 adjoins the winning
 * frame to the environment before building its result.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure whose state is the environment handed to the constructor; apply reads it back as
    /// this.env, so every call is evaluated against the scope the instance was created in.
    /// </summary>
    public class com_ms_dxmedia_Transform2Bvr_Transform2Bvr : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
    	
    	/// <summary>
    	/// Keeps env through the base class; apply extends this captured environment, not the
    	/// caller's.
    	/// </summary>
    	public com_ms_dxmedia_Transform2Bvr_Transform2Bvr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            		    : base( env)
    	{
    	}
        
    	    	
    	/// <summary>
    	/// Only args and globals take part in the result: args is bound to m77840 and the body
    	/// m78776 is evaluated in the environment that binding produces.
    	/// </summary>
    	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( 
    		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
    		Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
    		Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
	    	Zenletia.Kablok.Runtime.evaluator.environments.Environment tEnv;
	    	
			// m78776 reads its input back from m77840, so the symbol used here must stay the same
			// one m78776 looks up.
			tEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, this.env);
	        return m78776(tEnv, globals);
   	    }

        
        /// <summary>
        /// Tries m78778, m78780 and z178781 in that order on the same value and returns the result
        /// of the first whose frame is not the empty stream. A failed attempt adds no bindings,
        /// because the pattern methods call addBinding only on their success path, so each try
        /// starts from the same nframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78776( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp same;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
                // Starting frame shared by all three attempts.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // The patterns below see only this first element of what m77840 holds; for example, if it is (F
   // x y) with F recognised as z177913, same is that whole compound.
   same = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
   // Two-argument form: the frame binds z177857 and m78194 and is adjoined before the lookup, and
   // the value returned is whatever z177861 is bound to in that extended environment.
   if ((r = m78778( same, nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
   		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead());
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177861);
    } else 
    if ((r = m78780( same , nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
   		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead());
                    // Evaluated inside out: m78546 and z177919 are each called with no arguments
                    // (Compound.nil), their results are joined by cross with consFunc into a
                    // two-element list, z177917 is applied to that list, and its result consed
                    // onto nil is the single argument to z178545; every apply gets null as its
                    // exp.
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178545).apply(
                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(
                            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78546).apply(
                                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                null,
                                globals).cross(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(
                                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                        null,
                                        globals).cross(
                                            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                null, 
                                globals).cross(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        null,
                        globals);
    } else 
    if ((r = z178781( same , nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
   		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead());
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    } else {
        // Reached only if z178781 returns KStream.theEmptyStream.
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
}


        /// <summary>
        /// Matches without looking at expr: the frame it was given comes back unchanged, so the
        /// caller adjoins nframe as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178781( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }
        
        

        /// <summary>
        /// Accepts exp only when wfeFunctorCheckExpression recognises it as headed by z177913; the
        /// cdr of the returned compound, i.e. the argument list, goes to z178779, and the empty
        /// stream means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78780( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp op_h114123;
            if ((op_h114123=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null)
                return z178779(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)op_h114123).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


		/// <summary>
		/// Requires exactly one argument: exp must be non-empty and its cdr must be Compound.nil.
		/// Example: arguments (x) bind z177857 to x, while () and (x y) both return the empty
		/// stream and the caller falls through to its next pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178779( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Vemos si la longitud es la adecuada
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        

        /// <summary>
        /// Same functor test as m78780, but the arguments go to z178777, the two-argument matcher;
        /// m78776 tries this one first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m78778( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,
                                               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp op_h713094;
            if ((op_h713094=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null)
                return z178777(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)op_h713094).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


		/// <summary>
		/// Binds the first argument to z177857 and the second to m78194, stepping exp with cdr
		/// between them. Example: arguments (x y) give Length() 2 and bindings z177857 = x, m78194
		/// = y; (x) or (x y z) return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z178777( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Vemos si la longitud es la adecuada
            if (exp.Length() == 2) {
                cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
   
    }


}
