/*
 * Matches one form of S-expression and rewrites it into a call built from functions bound in the
 * environment. apply binds the incoming arguments to m12756, and Dispatch then tries
 * MatchFieldAccess before MatchAny. A successful match yields a Frame that is adjoined to the
 * environment before TranslateFieldAccess reads it, so translation depends on matching first. The
 * sibling classes in this document share this logic and differ only in the atom placed last in the
 * result, here MapAtoms.m1960.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using MapVariables = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using MapAtoms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

	public class com_ms_win32_MENUITEMINFO_T_cbSize : ClosureAtom
	{
		public com_ms_win32_MENUITEMINFO_T_cbSize ( Environment env )
			: base ( env ) {}

		
		public override Flowable apply ( Compound args , Flowable exp , Globals globals )			      
                {
                    Environment newenv = null;

 newenv = MUtils.mmpat ( MapVariables.m12756, args, env ) ; 
                    return this.Dispatch ( newenv, globals );
		}
			      
public Flowable Dispatch ( Environment env , Globals globals)		      
                {
                    // Only the head of the m12756 value is matched, so the expression tested is
                    // the first element of what apply bound.
                    Sexp expr = env.lookupVariable(MapVariables.m12756).getHead();       
                    Flowable result = null;
                    Frame cframe = PairFrame.nil;

                    if ( ( result = MatchFieldAccess ( expr, cframe, env, globals ) ) != KStream.theEmptyStream )     
                        {         
                            // The head of a non-empty match result is the bindings frame;
                            // adjoining it makes z112773 and m12774 visible to the translation.
                            env = env.adjoin ( (Frame)result.getHead () );
                            return TranslateFieldAccess ( env, globals );
                        }                               
                    else if ( ( result = MatchAny ( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )       
                        {                  
                            // Fallback: the MatchAny frame is adjoined and an empty compound is
                            // returned rather than a translation.
                            env = env.adjoin ( (Frame)result.getHead () );
                            return Compound.nil;
                        }        
                    // Reached only when both matchers return the empty stream.
                    return Globals.FALSE;
		}
			      	

		    public Flowable MatchAny (Sexp expr, Frame cframe,Environment env, Globals globals)
    {
            return cframe;
    }

		    public Flowable TranslateFieldAccess (Environment env, Globals globals)
    {
                    // Applies z112761 to the m17030 value and forces all solutions; the results
                    // are discarded, so only the call's effects matter, and they happen before the
                    // result is built.
                    env.lookupVariable(MapVariables.z112761).apply(env.lookupVariable(MapVariables.m17030).cross(Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();                    
                    // The result applies z112763 to two arguments: z112779 applied to the z112773
                    // binding, then MapAtoms.m1960.
                    return env.lookupVariable(MapVariables.z112763).apply(env.lookupVariable(MapVariables.z112779).apply(env.lookupVariable(MapVariables.z112773).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, MapAtoms.m1960.cross(Compound.consFunc, Compound.nil)),null, globals);
    }

		

		    public Flowable MatchFieldAccess (Sexp exp, Frame cframe,Environment env, Globals globals)
    {

                        if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MapVariables.z112777)) != null)
                               return BindArguments(((Compound) exp).cdr, cframe, env, globals);
                    return KStream.theEmptyStream;
    }

		
		public Flowable BindArguments ( Compound exp , Frame cframe, Environment env, Globals globals)		      
                {
			// Exactly two arguments are required: for cdr (a b), a binds to z112773 and b to
			// m12774; with one or three arguments, the empty stream returned sends Dispatch on to
			// MatchAny.
			if (exp.Length () == 2 ) {	  	  
					cframe = cframe.addBinding (new Binding ( MapVariables.z112773, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding (new Binding ( MapVariables.m12774, exp.car));
					exp = exp.cdr;
					return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
