/*
 * Rewrites one matched argument into a new expression by trying three structural patterns on it in
 * order. apply matches its arguments against the m33076 pattern and passes the resulting
 * environment to z137005, which takes the head of the bound value and tests it with m37010, then
 * z137013, then m37014. Each matcher returns either KStream.theEmptyStream on failure or a frame
 * of variable bindings. The first frame found is adjoined to the environment, and its variables
 * are fed into functions looked up there. The nested matchers m37008 and m37006 are chained
 * through call, which acts as the continuation passed to flatmap.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_DirectDrawSurface_getColorKey : ClosureAtom
	{
		public com_ms_directX_DirectDrawSurface_getColorKey( Environment env ) : base( env )
		{
		}
		/// <summary>
		/// Matches args against the m33076 pattern in the captured env and then evaluates the body
		/// in the resulting environment; exp is not used.
		/// </summary>
		public override Flowable apply( Compound args, 
								Flowable exp, 
								Globals globals )
		{
			Environment __initialEnv__ = null;
			__initialEnv__ = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, 
			                     args, 
			                     env );
			return z137005( __initialEnv__, 
			     globals );
		}
		
		/// <summary>
		/// Branches are tried in order, so a head that fits the first pattern never reaches the
		/// second.
		/// </summary>
		public Flowable z137005( Environment env, 
			  Globals globals )
		{
			// getHead takes only the first element of the bound value, and any further elements
			// are ignored.
			Sexp head = env.lookupVariable( 
			     	pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076
				)
			.getHead();
			Flowable bindings = null;
			Frame emptyFrame = PairFrame.nil;
			// First pattern: a z133097 term whose first argument is an m33092 term with two
			// arguments, followed by exactly two more arguments. On success the frame binds m33088
			// and z133089 from the inner term, and z133093 and m33094 from the rest.
			if( ! ( object.ReferenceEquals( bindings = m37010( head, emptyFrame, env, globals ), 
			             KStream.theEmptyStream ) ) )
			{
				// Only the first frame of the bindings is used, and any other matches are dropped.
				object frame = bindings.getHead();
				env = env.adjoin( (Frame)frame );
				// Each argument list is built by crossing values with consFunc and ending in
				// Compound.nil. m33100 is applied separately to m33088, z133093 and m33094.
				Flowable firstValue = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088 )
						.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), 
					        (Flowable)null, 
					        globals );
				// z133099 receives two arguments in this order: the converted m33088 value and the
				// constant z137011.
				Flowable firstCall = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099 )
					.apply( firstValue.cross( (InternalFunction)Compound.consFunc, 
					                          ( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z137011 )
					                          	.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), 
					        (Flowable)null, 
					        globals );
				Flowable secondValue = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093 )
						.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), 
					        (Flowable)null, 
					        globals );
				Flowable thirdValue = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100 )
					.apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094 )
						.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), 
					        (Flowable)null, 
					        globals );
				// m33388 wraps the converted m33094 value before it becomes the second argument of
				// z133101.
				Flowable thirdCall = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388 )
					.apply( thirdValue.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), 
					        (Flowable)null, 
					        globals );
				Flowable secondCall = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101 )
					.apply( secondValue.cross( (InternalFunction)Compound.consFunc, 
					                           thirdCall.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), 
					        (Flowable)null, 
					        globals );
				// The result nests as m33098(z133099(m33100(m33088), z137011),
				// z133101(m33100(z133093), m33388(m33100(m33094)))).
				return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098 )
					.apply( firstCall.cross( (InternalFunction)Compound.consFunc, 
					                         secondCall.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), 
					        (Flowable)null, 
					        globals );
			}
			else if( ! ( object.ReferenceEquals( bindings = z137013( head, emptyFrame, env, globals ), 
			                  KStream.theEmptyStream ) ) )
			{
				// Second pattern: an m33104 term with exactly two arguments, which m37012 binds to
				// z133093 and m33094.
				object frame = bindings.getHead();
				env = env.adjoin( (Frame)frame );
				// z133107, m33108, z133111, z133245 and z133395 are each called with an empty
				// argument list, and their results become pieces of the output.
				Flowable kindValue = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107 )
					.apply( (Compound)Compound.nil, (Flowable)null, globals );
				Flowable flagValue = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108 )
					.apply( (Compound)Compound.nil, (Flowable)null, globals );
				Flowable header = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106 )
					.apply( kindValue.cross( (InternalFunction)Compound.consFunc, 
					                         flagValue.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), 
					        (Flowable)null, 
					        globals );
				Flowable firstPrefix = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111 )
					.apply( (Compound)Compound.nil, (Flowable)null, globals );
				// m33112 receives what MUtils.theexecuting returns for a one-element compound
				// holding z133113 together with the z133093 value; secondItem repeats this for
				// m33094.
				Flowable firstItem = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112 )
					.apply( MUtils.theexecuting( new Compound( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, 
					                                           (Compound)Compound.nil ), 
					                             env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093 ) )
					        	.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), 
					        (Flowable)null, 
					        globals );
				Flowable firstSuffix = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245 )
					.apply( (Compound)Compound.nil, (Flowable)null, globals );
				// Each part is m33110 applied to three arguments: prefix, item and suffix. The two
				// parts differ only in the prefix function, the matched variable, and the suffix
				// (z133245() here, m33080 of m25194 later).
				Flowable firstPart = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110 )
					.apply( firstPrefix.cross( (InternalFunction)Compound.consFunc, 
					                           firstItem.cross( (InternalFunction)Compound.consFunc, 
					                                            firstSuffix.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ) ), 
					        (Flowable)null, 
					        globals );
				Flowable secondPrefix = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395 )
					.apply( (Compound)Compound.nil, (Flowable)null, globals );
				Flowable secondItem = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112 )
					.apply( MUtils.theexecuting( new Compound( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, 
					                                           (Compound)Compound.nil ), 
					                             env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094 ) )
					        	.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), 
					        (Flowable)null, 
					        globals );
				// secondSuffix and trailer both come from m33080 applied to a single constant:
				// m25194 here and m7352 for the trailer.
				Flowable secondSuffix = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080 )
					.apply( ( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m25194 )
					        	.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), 
					        (Flowable)null, 
					        globals );
				Flowable secondPart = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110 )
					.apply( secondPrefix.cross( (InternalFunction)Compound.consFunc, 
					                            secondItem.cross( (InternalFunction)Compound.consFunc, 
					                                              secondSuffix.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ) ), 
					        (Flowable)null, 
					        globals );
				Flowable body = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109 )
					.apply( firstPart.cross( (InternalFunction)Compound.consFunc, 
					                         secondPart.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), 
					        (Flowable)null, 
					        globals );
				Flowable trailer = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080 )
					.apply( ( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352 )
					        	.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), 
					        (Flowable)null, 
					        globals );
				// The result is z133105 applied to five arguments in this order: Globals.FALSE,
				// header, z137011, body and trailer.
				return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105 )
					.apply( ( (Sexp)Globals.FALSE ).cross( (InternalFunction)Compound.consFunc, 
					        	header.cross( (InternalFunction)Compound.consFunc, 
					        		( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z137011 ).cross( (InternalFunction)Compound.consFunc, 
					        			body.cross( (InternalFunction)Compound.consFunc, 
					        				trailer.cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ) ) ) ), 
					        (Flowable)null, 
					        globals );
			}
			else if( ! ( object.ReferenceEquals( bindings = m37014( head, PairFrame.nil, env, globals ), 
			                  KStream.theEmptyStream ) ) )
			{
				// m37014 hands back the empty frame it was given, so adjoining adds no bindings
				// and the branch yields Compound.nil.
				object frame = bindings.getHead();
				env = env.adjoin( (Frame)frame );
				return Compound.nil;
			}
			else
			{
				// Reached only when all three matchers return theEmptyStream.
				return Globals.FALSE;
			}
		}
		
/// <summary>
/// Ignores expr, env and globals and returns cframe unchanged.
/// </summary>
public Flowable m37014( Sexp expr, Frame cframe, Environment env, Globals globals )
{
return cframe;
}
/// <summary>
/// Checks the m33104 functor with WfeHelper.wfeFunctorCheckExpression. On a non-null result the
/// argument list (cdr) goes to m37012; otherwise the match fails.
/// </summary>
public Flowable z137013( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104 ) ) != null)
{
return m37012( ( (Compound)exp ).cdr, cframe, env, globals );
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly two elements, binding the first to z133093 and the second to m33094. Example:
/// (p q) gives z133093 = p and m33094 = q, while one or three elements return theEmptyStream.
/// </summary>
public Flowable m37012( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp.Length() == 2 ) )
{
cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, exp.car ) );
exp = exp.cdr;
cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp.car ) );
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Checks the z133097 functor and passes its argument list to z137009.
/// </summary>
public Flowable m37010( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097 ) ) != null)
{
return z137009( ( (Compound)exp ).cdr, cframe, env, globals );
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the first element with m37008 and, for each resulting frame, matches the remaining
/// elements with m37006. An empty list fails.
/// </summary>
public Flowable z137009( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( exp != Compound.nil )
{
Flowable headFrames;
headFrames = m37008( exp.car, cframe, env, globals );
object[] state;
// The tail, env and globals go into state because the continuation receives only the frame as its
// argument; call reads them back by index.
state = new object[3];
state[0] = exp.cdr;
state[1] = env;
state[2] = globals;
// Label 0 makes call route to m37006.
InternalFunction continuation = new GenericInternalFunction( (DelayedCallInterface)this, 
                                                      0, 
                                                      state );
// flatmap runs the continuation on each frame in headFrames, so if the first element fails with
// theEmptyStream, no frames result.
return headFrames.flatmap( continuation );
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Has the same shape as m37012, but it is applied to the tail left after the first argument.
/// Together with z137009, the z133097 term must have exactly three arguments.
/// </summary>
public Flowable m37006( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp.Length() == 2 ) )
{
cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, exp.car ) );
exp = exp.cdr;
cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp.car ) );
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Checks the m33092 functor on the first argument of the z133097 term and passes its arguments to
/// z137007.
/// </summary>
public Flowable m37008( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092 ) ) != null)
{
return z137007( ( (Compound)exp ).cdr, cframe, env, globals );
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Example: m33092 applied to (a b) binds m33088 = a and z133089 = b; any other argument count
/// returns theEmptyStream.
/// </summary>
public Flowable z137007( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp.Length() == 2 ) )
{
cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, exp.car ) );
exp = exp.cdr;
cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, exp.car ) );
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Continuation entry used by flatmap: arg is a frame from m37008, and state holds the
		/// tail, env and globals set in z137009.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
{
Flowable result = null;
int selector;
selector = label;
switch( selector )
{
case 0:
result = m37006( (Compound)state[0], 
          (Frame)arg, 
          (Environment)state[1], 
          (Globals)state[2] );
break;
}
// Any label other than 0 leaves result null.
return result;
}

	}
}
