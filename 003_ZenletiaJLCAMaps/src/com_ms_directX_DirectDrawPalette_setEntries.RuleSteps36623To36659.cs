/*
 * Implements the matching steps of a pattern rule over s-expressions, each step threading a
 * binding frame that doubles as a match-result stream. Functor checks accept a compound whose head
 * is a given symbol and hand its argument list to list walkers. The walkers match the first
 * element with a binder, filter that result with a guard, and pass the rest of the list to a
 * numbered continuation through flatmap. Binders add one symbol-to-expression binding to the
 * frame. Guards evaluate a predicate call in the environment extended with the match, keeping the
 * match when the predicate yields anything but FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_directX_DirectDrawPalette_setEntries : ClosureAtom
    {
      /// <summary>
      /// Binds the symbol xxxx.z133195 to the matched expression and returns the extended frame as
      /// a one-result match stream; the body is identical to z136635.
      /// </summary>
      public  streams.Flowable z136659(Sexp exp,  environments.Frame cframe, environments.Environment env, Globals  globals)
        {
            // The frame returned by addBinding is kept and returned, so the caller sees the new
            // binding.
            cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, exp));
            return cframe;
        }
      /// <summary>
      /// Predicate for guard m36656: builds a two-element argument list of the value bound to
      /// z133195 and the result of calling m35584 with no arguments, then applies the function
      /// bound to z135583 to it; identical to m36634.
      /// </summary>
      public  streams.Flowable m36658( environments.Environment env, Globals  globals) { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)),null,           globals); }

        /// <summary>
        /// Guard that filters a match stream by the predicate m36658; an empty match short-circuits
        /// without evaluating anything.
        /// </summary>
        public  streams.Flowable m36656(streams.Flowable matchresult,  environments.Environment env,Globals  globals)
        {
            if (matchresult == streams.KStream.theEmptyStream)
                return matchresult;
        streams.Flowable btmp1 = null;
            // The predicate runs in env adjoined with the match, so the variables bound by earlier
            // binders are visible to lookupVariable.
            btmp1 = z136653( env.adjoin(matchresult), globals);
            // Three outcomes: an empty test result rejects the match; a single value keeps
            // matchresult unless it is Globals.FALSE (so FALSE gives the empty stream); several
            // values are handed one by one to numbered case 16, which also receives matchresult.
            if (btmp1 == streams.KStream.theEmptyStream)
                   btmp1 = streams.KStream.theEmptyStream;
            else if (btmp1.isSingletonStream())
              if (btmp1 != Globals.FALSE)
                btmp1 = matchresult;
              else
                btmp1 = streams.KStream.theEmptyStream;
            else
                btmp1 = btmp1.flatmap(new GenericInternalFunction(this, 16, matchresult));
          return btmp1; }
      /// <summary>
      /// Predicate for guard z136651, the same call as m36658 but with the value bound to m33094 as
      /// the first argument.
      /// </summary>
      public  streams.Flowable z136653(  environments.Environment env, Globals  globals) { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)),null,           globals); }

        /// <summary>
        /// Binds m33094 to the matched expression, the value that z136653 later tests.
        /// </summary>
        public  streams.Flowable m36654(Sexp exp,  environments.Frame cframe, environments.Environment env, Globals  globals)
        {
            cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp));
            return cframe;
        }
        /// <summary>
        /// Guard using predicate m36648, with numbered case 15 for a test that yields more than one
        /// value.
        /// </summary>
        public  streams.Flowable z136651(streams.Flowable matchresult,  environments.Environment env,Globals  globals)
        {
            if (matchresult == streams.KStream.theEmptyStream)
                return matchresult;
        streams.Flowable btmp2 = null;
            btmp2 = m36648( env.adjoin(matchresult), globals);
            if (btmp2 == streams.KStream.theEmptyStream)
                   btmp2 = streams.KStream.theEmptyStream;
            else if (btmp2.isSingletonStream())
              if (btmp2 != Globals.FALSE)
                btmp2 = matchresult;
              else
                btmp2 = streams.KStream.theEmptyStream;
            else
                btmp2 = btmp2.flatmap(new GenericInternalFunction(this, 15, matchresult));
          return btmp2; }
      /// <summary>
      /// Applies the function bound to z135583 to the value bound to z133093 and the zero-argument
      /// result of m35584.
      /// </summary>
      public  streams.Flowable m36648(  environments.Environment env, Globals  globals) { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)),null,           globals); }

        /// <summary>
        /// Binds z133093, the value read by m36648.
        /// </summary>
        public  streams.Flowable z136649(Sexp exp,  environments.Frame cframe, environments.Environment env, Globals  globals)
        {
            cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, exp));
            return cframe;
        }
        /// <summary>
        /// Succeeds only when exp is a compound headed by the symbol m33092, which
        /// wfeFunctorCheckExpression checks; a null result means no match and gives the empty
        /// stream.
        /// </summary>
        public  streams.Flowable m36646(Sexp exp,  environments.Frame cframe, environments.Environment env,Globals  globals)
        {
            // The functor head is dropped; only the argument list goes on to z136645.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
                return  z136645(((Compound)exp).cdr, cframe, env,globals);
            return streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an argument list of exactly two elements, binding the first to m33088 and the
        /// second to z133089; any other length fails with the empty stream. For example, (a b)
        /// binds a and b, while (a) or (a b c) does not match.
        /// </summary>
        public streams.Flowable z136645(Compound exp,  environments.Frame cframe, environments.Environment env,Globals  globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same functor check as m36646 but against m33104, passing the arguments on to the list
        /// walker m36642.
        /// </summary>
        public  streams.Flowable z136643(Sexp exp,  environments.Frame cframe, environments.Environment env,Globals  globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
                return  m36642(((Compound)exp).cdr, cframe, env,globals);
            return streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Walks a non-empty list: its first element is bound by z136625 and filtered by z136627,
        /// then each surviving frame is joined with the rest of the list in numbered case 14, which
        /// carries env and globals; an empty list never matches.
        /// </summary>
        public streams.Flowable m36642(Compound exp,  environments.Frame cframe, environments.Environment env,Globals  globals)
        {
            if (exp != Compound.nil)
              return z136627(z136625( exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            else
              return streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The same list step as m36642, using binder m36630, guard m36632 and numbered case 13 for
        /// the remaining elements.
        /// </summary>
        public  streams.Flowable z136623(Compound exp,  environments.Frame cframe, environments.Environment env,Globals  globals)
        {
            if (exp != Compound.nil)
              return m36632(m36630( exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
            else
              return streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The same list step, using binder z136635, guard z136637 and numbered case 12.
        /// </summary>
        public streams.Flowable m36628(Compound exp,  environments.Frame cframe, environments.Environment env,Globals  globals)
        {
            if (exp != Compound.nil)
              return z136637(z136635( exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
            else
              return streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a list of exactly one element: (x) binds x through z136639 and tests it with
        /// z136641, while () or (x y) give the empty stream.
        /// </summary>
        public  streams.Flowable z136633(Compound exp,  environments.Frame cframe, environments.Environment env,Globals  globals)
        {
            if (exp != Compound.nil && exp.cdr== Compound.nil)
              return z136641(z136639( exp.car, cframe, env, globals), env, globals);
            else
              return streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard for the one-element list, using predicate m36638 and numbered case 11 when the
        /// predicate yields several values.
        /// </summary>
        public  streams.Flowable z136641(streams.Flowable matchresult,  environments.Environment env,Globals  globals)
        {
            if (matchresult == streams.KStream.theEmptyStream)
                return matchresult;
        streams.Flowable btmp3 = null;
            btmp3 = m36638( env.adjoin(matchresult), globals);
            if (btmp3 == streams.KStream.theEmptyStream)
                   btmp3 = streams.KStream.theEmptyStream;
            else if (btmp3.isSingletonStream())
              if (btmp3 != Globals.FALSE)
                btmp3 = matchresult;
              else
                btmp3 = streams.KStream.theEmptyStream;
            else
                btmp3 = btmp3.flatmap(new GenericInternalFunction(this, 11, matchresult));
          return btmp3; }
      /// <summary>
      /// Nested call: first applies m35590 with no arguments and passes its result, followed by the
      /// constant xxxxx.m392, to the function bound to z135589. It then applies z135583 to the
      /// value bound to m33196 and that result.
      /// </summary>
      public  streams.Flowable m36638(  environments.Environment env, Globals  globals) { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135589).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35590).apply(Compound.nil, null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m392.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)),null,           globals); }

        /// <summary>
        /// Binds m33196, the element tested by m36638.
        /// </summary>
        public  streams.Flowable z136639(Sexp exp,  environments.Frame cframe, environments.Environment env, Globals  globals)
        {
            cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, exp));
            return cframe;
        }
        /// <summary>
        /// Guard for the list step in m36628, testing the value bound to z133195 with numbered case
        /// 10.
        /// </summary>
        public  streams.Flowable z136637(streams.Flowable matchresult,  environments.Environment env,Globals  globals)
        {
            if (matchresult == streams.KStream.theEmptyStream)
                return matchresult;
        streams.Flowable btmp4 = null;
            btmp4 = m36634( env.adjoin(matchresult), globals);
            if (btmp4 == streams.KStream.theEmptyStream)
                   btmp4 = streams.KStream.theEmptyStream;
            else if (btmp4.isSingletonStream())
              if (btmp4 != Globals.FALSE)
                btmp4 = matchresult;
              else
                btmp4 = streams.KStream.theEmptyStream;
            else
                btmp4 = btmp4.flatmap(new GenericInternalFunction(this, 10, matchresult));
          return btmp4; }
      public  streams.Flowable m36634(  environments.Environment env, Globals  globals) { return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)),null,           globals); }

        /// <summary>
        /// Binds z133195 for the element matched in m36628; the guard z136637 then reads it back
        /// through m36634.
        /// </summary>
        public  streams.Flowable z136635(Sexp exp,  environments.Frame cframe, environments.Environment env, Globals  globals)
        {
            cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, exp));
            return cframe;
        }
        /// <summary>
        /// Guard for the list step in z136623, using predicate z136629 and numbered case 9.
        /// </summary>
        public  streams.Flowable m36632(streams.Flowable matchresult,  environments.Environment env,Globals  globals)
        {
            if (matchresult == streams.KStream.theEmptyStream)
                return matchresult;
        streams.Flowable btmp5 = null;
            // The test sees the bindings made by m36630 because env is adjoined with the match
            // before z136629 runs.
            btmp5 = z136629( env.adjoin(matchresult), globals);
            if (btmp5 == streams.KStream.theEmptyStream)
                   btmp5 = streams.KStream.theEmptyStream;
            else if (btmp5.isSingletonStream())
              if (btmp5 != Globals.FALSE)
                btmp5 = matchresult;
              else
                btmp5 = streams.KStream.theEmptyStream;
            else
                btmp5 = btmp5.flatmap(new GenericInternalFunction(this, 9, matchresult));
          return btmp5; }      
    }
}
