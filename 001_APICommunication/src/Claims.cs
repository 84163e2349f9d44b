using System;

namespace APICommunication
{
    /// <summary>
    /// Holds the identity token claims and the three raw tokens for one signed-in user. NBF, EXP,
    /// IAT, AUTH_TIME and UPDATET_AT hold seconds since 1970. SUB and LAB_ID are numeric ids. Every
    /// integer field is filled with int.Parse, so a non-numeric claim value never reaches these
    /// properties.
    /// </summary>
    public class Claims: ICloneable
    {
        #region Tokens

        #region JWT

        /// <summary>
        /// NotBefore
        /// </summary>
        public int NBF { get; set; }

        /// <summary>
        /// Expiration
        /// </summary>
        public int EXP { get; set; }

        /// <summary>
        /// Issuer (IdS)
        /// </summary>
        public string ISS { get; set; }

        /// <summary>
        /// Audiance
        /// </summary>
        public string AUD { get; set; }

        /// <summary>
        /// Nonce
        /// </summary>
        public string NONCE { get; set; }

        /// <summary>
        /// Issued At
        /// </summary>
        public int IAT { get; set; }

        /// <summary>
        /// Færist yfir á access token og er annað hvort AuthorizationCode eða enginn
        /// </summary>
        public string AT_HASH { get; set; }

        /// <summary>
        /// Færist yfir á state token og er hash útfrá state
        /// </summary> 
        public string S_HASH { get; set; }

        /// <summary>
        /// Session Id
        /// </summary>
        public string SID { get; set; }

        /// <summary>
        /// Subject
        /// </summary>
        public int SUB { get; set; }

        /// <summary>
        /// Authentication time
        /// </summary>
        public int AUTH_TIME { get; set; }

        /// <summary>
        /// Identity Provider
        /// </summary>
        public string IDP { get; set; }

        /// <summary>
        /// Authenticated Methods References (list)
        /// </summary>
        public string AMR { get; set; }

        /// <summary>
        /// Identification Token seen as a JWT Token
        /// </summary>
        public string IDENT_TOKEN { get; set; }

        /// <summary>
        /// Access Token seen as a JWT Token
        /// </summary>
        public string ACCESS_TOKEN { get; set; }

        /// <summary>
        /// Refresh Token seen as a JWT Token
        /// </summary>
        public string REFRESH_TOKEN { get; set; }

        /// <summary>
        /// User name given by query (email of user)
        /// </summary>
        public string NAME { get; set; }

        /// <summary>
        /// Also Given by Query, Last Name of user
        /// </summary>
        public string FAMILY_NAME { get; set; }

        /// <summary>
        /// Also given by query, first Name of user
        /// </summary>
        public string GIVEN_NAME { get; set; }

        /// <summary>
        /// Userprofile name (user given name in account)
        /// </summary>
        public string PREF_USERNAME { get; set; }
        
        /// <summary>
        /// Gender of user given on sign up (not always given by application)
        /// </summary>
        public string GENDER { get; set; }

        /// <summary>
        /// locale of user given by query (GB)
        /// </summary>
        public string LOCALE { get; set; }

        /// <summary>
        /// Last Updated in amount of seconds since 1970
        /// </summary>
        public int UPDATET_AT { get; set; }

        /// <summary>
        /// Email of Authenticated Token
        /// </summary>
        public string EMAIL { get; set; }

        /// <summary>
        /// If the user has been verified with email
        /// </summary>
        public bool EMAIL_VERIFIED { get; set; }

        /// <summary>
        /// Lab Id (lab Given in account)
        /// </summary>
        public int LAB_ID { get; set; }

        /// <summary>
        /// Role of user in account
        /// </summary>
        public string LAB_ROLE { get; set; }

        /// <summary>
        /// The lab Name given by account
        /// </summary>
        public string LAB_NAME { get; set; }
        #endregion

        /// <summary>
        /// Makes a shallow copy. Every field is a value type or an immutable string, so assigning
        /// to the copy's properties never changes the original. This lets Data.Claim and a client's
        /// Claim be updated independently.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }

}
