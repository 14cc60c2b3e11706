-- The sybedex database: its tables, and one PostgreSQL function for each stored procedure that
-- UtilitiesClass calls, with the parameter names it passes. Safe to load again.
CREATE SCHEMA IF NOT EXISTS sybedex;

CREATE TABLE IF NOT EXISTS sybedex.users (
    id serial PRIMARY KEY,
    username varchar(100) NOT NULL UNIQUE,
    password varchar(100),
    firstname varchar(100),
    lastname varchar(100),
    mobilenumber varchar(20),
    emailid varchar(100),
    createdon timestamp,
    createdby varchar(100),
    modifiedon timestamp,
    modifiedby varchar(100),
    isadmin boolean NOT NULL DEFAULT false,
    isblock boolean NOT NULL DEFAULT false,
    isapproved boolean NOT NULL DEFAULT false,
    isreject boolean NOT NULL DEFAULT false,
    expireddate timestamp,
    bankprint varchar(20),
    extracondition integer NOT NULL DEFAULT 0,
    merchantid varchar(100),
    branchname varchar(200),
    branchaddress varchar(500),
    branchcode varchar(50),
    ifsccode varchar(50),
    micrcode varchar(50),
    shopename varchar(200),
    isprefix boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS sybedex.allaccount (
    id serial PRIMARY KEY,
    customername varchar(200),
    aadharnumber varchar(50),
    accountnumber varchar(50),
    mobilenumber varchar(20),
    customerid varchar(50),
    dob varchar(20),
    nomineename varchar(200),
    pannumber varchar(50),
    acopeningdate varchar(20),
    sdwho varchar(200),
    passbookissuedate varchar(20),
    address varchar(500),
    imgurl varchar(500),
    createdon timestamp,
    createdby varchar(100),
    modifiedon timestamp,
    modifiedby varchar(100),
    acstatus boolean NOT NULL DEFAULT false,
    maritalstatus varchar(20),
    custstate varchar(100),
    custdist varchar(100),
    pincode varchar(20),
    branchname varchar(200),
    branchaddress varchar(500),
    branchcode varchar(50),
    ifsccode varchar(50),
    micrcode varchar(50),
    bankprint varchar(20),
    prefix varchar(20),
    gender varchar(20),
    religion varchar(50),
    category varchar(50),
    emailid varchar(100),
    mothername varchar(200),
    nomineerelation varchar(50),
    nomineedob varchar(20),
    nomineeaddress varchar(500),
    nomineestate varchar(100),
    nomineecity varchar(100),
    namineepincode varchar(20),
    initial_deposit varchar(50),
    remarks varchar(500),
    spousename varchar(200),
    spouceaadhaarno varchar(50),
    iscancel boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS sybedex.userpayment (
    id serial PRIMARY KEY,
    img_name varchar(200),
    trans_id varchar(100),
    user_name varchar(100),
    pay_amount numeric(10, 2),
    img_url varchar(500),
    iscancel boolean NOT NULL DEFAULT false,
    isapprove boolean NOT NULL DEFAULT false,
    createdon timestamp,
    createdby varchar(100),
    modifiedon timestamp,
    modifiedby varchar(100)
);

-- The one admin account, approved for a year from loading like any renewed user.
INSERT INTO sybedex.users (username, password, firstname, lastname, createdon, isadmin, isapproved, expireddate, bankprint, shopename)
VALUES ('admin', 'admin@123', 'Site', 'Admin', now(), true, true, now() + interval '1 year', 'SBI', 'Admin')
ON CONFLICT (username) DO NOTHING;

-- Login: the user's row with the counts of the dashboard; no row for a blocked or rejected user.
CREATE OR REPLACE FUNCTION sybedex.sybedex_login(username varchar, password varchar)
RETURNS TABLE (id integer, username varchar, password varchar, firstname varchar, lastname varchar, fullname text,
    mobilenumber varchar, emailid varchar, isadmin boolean, isblock boolean, isapproved boolean, expireddate timestamp,
    bankprint varchar, extracondition integer, merchantid varchar, branchname varchar, branchaddress varchar,
    branchcode varchar, ifsccode varchar, micrcode varchar, shopename varchar, isprefix boolean,
    totalaccount integer, totalactiveaccount integer, totaldeactiveaccount integer,
    totaluser integer, totalactiveuser integer, totaldeactiveuser integer)
LANGUAGE sql AS $$
    SELECT u.id, u.username, u.password, u.firstname, u.lastname, concat_ws(' ', u.firstname, u.lastname),
        u.mobilenumber, u.emailid, u.isadmin, u.isblock, u.isapproved, u.expireddate, u.bankprint, u.extracondition,
        u.merchantid, u.branchname, u.branchaddress, u.branchcode, u.ifsccode, u.micrcode, u.shopename, u.isprefix,
        (SELECT count(*) FROM sybedex.allaccount a WHERE u.isadmin OR a.createdby = u.username)::integer,
        (SELECT count(*) FROM sybedex.allaccount a WHERE (u.isadmin OR a.createdby = u.username) AND NOT a.iscancel)::integer,
        (SELECT count(*) FROM sybedex.allaccount a WHERE (u.isadmin OR a.createdby = u.username) AND a.iscancel)::integer,
        (SELECT count(*) FROM sybedex.users o WHERE NOT o.isadmin)::integer,
        (SELECT count(*) FROM sybedex.users o WHERE NOT o.isadmin AND o.expireddate >= now())::integer,
        (SELECT count(*) FROM sybedex.users o WHERE NOT o.isadmin AND o.expireddate < now())::integer
    FROM sybedex.users u
    WHERE u.username = $1 AND u.password = $2 AND NOT u.isblock AND NOT u.isreject
$$;

-- Insert when id is 0, else update that user; returns the rows changed. The user pages never show a
-- password, so an update that hands over none keeps the stored one.
CREATE OR REPLACE FUNCTION sybedex.user_insertupdate(id integer, username varchar, password varchar, firstname varchar,
    lastname varchar, mobilenumber varchar, emailid varchar, createdon timestamp, createdby varchar, modifiedon timestamp,
    modifiedby varchar, isadmin boolean, isblock boolean, isapproved boolean, expireddate timestamp, bankprint varchar,
    extracondition integer, merchantid varchar, branchname varchar, branchaddress varchar, branchcode varchar,
    ifsccode varchar, micrcode varchar, shopename varchar, isprefix boolean)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE changed integer;
BEGIN
    IF id = 0 THEN
        INSERT INTO sybedex.users (username, password, firstname, lastname, mobilenumber, emailid, createdon, createdby,
            modifiedon, modifiedby, isadmin, isblock, isapproved, expireddate, bankprint, extracondition, merchantid,
            branchname, branchaddress, branchcode, ifsccode, micrcode, shopename, isprefix)
        VALUES (username, password, firstname, lastname, mobilenumber, emailid, createdon, createdby,
            modifiedon, modifiedby, isadmin, isblock, isapproved, expireddate, bankprint, extracondition, merchantid,
            branchname, branchaddress, branchcode, ifsccode, micrcode, shopename, isprefix);
    ELSE
        UPDATE sybedex.users u SET username = coalesce(username, u.username), password = coalesce(nullif(password, ''), u.password),
            firstname = coalesce(firstname, u.firstname), lastname = coalesce(lastname, u.lastname),
            mobilenumber = coalesce(mobilenumber, u.mobilenumber), emailid = coalesce(emailid, u.emailid),
            modifiedon = modifiedon, modifiedby = modifiedby, isblock = isblock, expireddate = expireddate,
            bankprint = coalesce(bankprint, u.bankprint), extracondition = extracondition,
            merchantid = coalesce(nullif(merchantid, ''), u.merchantid), branchname = coalesce(nullif(branchname, ''), u.branchname),
            branchaddress = coalesce(nullif(branchaddress, ''), u.branchaddress), branchcode = coalesce(nullif(branchcode, ''), u.branchcode),
            ifsccode = coalesce(nullif(ifsccode, ''), u.ifsccode), micrcode = coalesce(nullif(micrcode, ''), u.micrcode),
            shopename = coalesce(shopename, u.shopename), isprefix = isprefix
        WHERE u.id = id;
    END IF;
    GET DIAGNOSTICS changed = ROW_COUNT;
    RETURN changed;
END $$;

-- Users with the counts of their accounts, in all and this month.
CREATE OR REPLACE VIEW sybedex.userlist AS
    SELECT u.*,
        (SELECT count(*) FROM sybedex.allaccount a WHERE a.createdby = u.username AND NOT a.iscancel)::integer AS accountcount,
        (SELECT count(*) FROM sybedex.allaccount a WHERE a.createdby = u.username AND NOT a.iscancel
            AND date_trunc('month', a.createdon) = date_trunc('month', now()))::integer AS monthlycount
    FROM sybedex.users u;

CREATE OR REPLACE FUNCTION sybedex.user_search(username varchar, searchtext varchar)
RETURNS SETOF sybedex.userlist LANGUAGE sql AS $$
    SELECT u.* FROM sybedex.userlist u
    WHERE NOT u.isadmin AND u.username <> coalesce($1, '')
      AND (coalesce($2, '') = '' OR concat_ws(' ', u.username, u.firstname, u.lastname, u.mobilenumber, u.emailid) ILIKE '%' || $2 || '%')
    ORDER BY u.id DESC
$$;

-- Approved (or waiting) users, but the rejected ones and the caller.
CREATE OR REPLACE FUNCTION sybedex.user_getlist(imgurl varchar, searchtext varchar, isapprove boolean, username varchar)
RETURNS SETOF sybedex.userlist LANGUAGE sql AS $$
    SELECT s.* FROM sybedex.user_search($4, $2) s WHERE s.isapproved = $3 AND NOT s.isreject
$$;

CREATE OR REPLACE FUNCTION sybedex.user_getrejectlist(imgurl varchar, searchtext varchar, username varchar)
RETURNS SETOF sybedex.userlist LANGUAGE sql AS $$
    SELECT s.* FROM sybedex.user_search($3, $2) s WHERE s.isreject
$$;

CREATE OR REPLACE FUNCTION sybedex.user_getextraconditionlist(imgurl varchar, searchtext varchar, username varchar)
RETURNS SETOF sybedex.userlist LANGUAGE sql AS $$
    SELECT s.* FROM sybedex.user_search($3, $2) s WHERE s.extracondition = 1 AND NOT s.isreject
$$;

CREATE OR REPLACE FUNCTION sybedex.user_approve(username varchar, id bigint)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE changed integer;
BEGIN
    UPDATE sybedex.users u SET isapproved = true, isreject = false, modifiedby = username, modifiedon = now() WHERE u.id = id;
    GET DIAGNOSTICS changed = ROW_COUNT;
    RETURN changed;
END $$;

-- Marks the user rejected: UserReject lists them, and they can't log in.
CREATE OR REPLACE FUNCTION sybedex.user_delete(id bigint)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE changed integer;
BEGIN
    UPDATE sybedex.users u SET isreject = true, isapproved = false, modifiedon = now() WHERE u.id = id;
    GET DIAGNOSTICS changed = ROW_COUNT;
    RETURN changed;
END $$;

CREATE OR REPLACE FUNCTION sybedex.user_changepassword(username varchar, oldpassword varchar, confirmpassword varchar)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE changed integer;
BEGIN
    UPDATE sybedex.users u SET password = confirmpassword, modifiedon = now()
    WHERE u.username = username AND u.password = oldpassword;
    GET DIAGNOSTICS changed = ROW_COUNT;
    RETURN changed;
END $$;

-- The accounts that the user created (every account for the admin), searched by name, account and mobile number.
CREATE OR REPLACE FUNCTION sybedex.account_getlist(imgurl varchar, searchtext varchar, username varchar, iscancel integer)
RETURNS SETOF sybedex.allaccount LANGUAGE sql AS $$
    SELECT a.* FROM sybedex.allaccount a
    WHERE a.iscancel = ($4 = 1)
      AND (a.createdby = $3 OR EXISTS (SELECT 1 FROM sybedex.users u WHERE u.username = $3 AND u.isadmin))
      AND (coalesce($2, '') = '' OR concat_ws(' ', a.customername, a.accountnumber, a.mobilenumber) ILIKE '%' || $2 || '%')
    ORDER BY a.id DESC
$$;

CREATE OR REPLACE FUNCTION sybedex.account_getaccountdetails(id bigint, imgurl varchar)
RETURNS SETOF sybedex.allaccount LANGUAGE sql AS $$
    SELECT a.* FROM sybedex.allaccount a WHERE a.id = $1
$$;

CREATE OR REPLACE FUNCTION sybedex.account_getaccountdetailsbyaccountno(accountno varchar, imgurl varchar)
RETURNS SETOF sybedex.allaccount LANGUAGE sql AS $$
    SELECT a.* FROM sybedex.allaccount a WHERE a.accountnumber = $1 AND NOT a.iscancel ORDER BY a.id DESC LIMIT 1
$$;

-- Insert when id is 0 (the new id comes back in id), else update that account.
CREATE OR REPLACE FUNCTION sybedex.account_insertupdate(INOUT id integer, customername varchar, aadharnumber varchar,
    accountnumber varchar, mobilenumber varchar, customerid varchar, dob varchar, nomineename varchar, pannumber varchar,
    acopeningdate varchar, sdwho varchar, passbookissuedate varchar, address varchar, imgurl varchar, createdon timestamp,
    createdby varchar, modifiedon timestamp, modifiedby varchar, maritalstatus varchar, custstate varchar, custdist varchar,
    pincode varchar, branchname varchar, branchaddress varchar, branchcode varchar, ifsccode varchar, micrcode varchar,
    bankprint varchar, prefix varchar, gender varchar, religion varchar, category varchar, emailid varchar,
    mothername varchar, nomineerelation varchar, nomineedob varchar, nomineeaddress varchar, nomineestate varchar,
    nomineecity varchar, namineepincode varchar, initialdeposit varchar, remarks varchar, spousename varchar,
    spouceaadhaarno varchar, acstatus boolean)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF id = 0 THEN
        INSERT INTO sybedex.allaccount (customername, aadharnumber, accountnumber, mobilenumber, customerid, dob,
            nomineename, pannumber, acopeningdate, sdwho, passbookissuedate, address, imgurl, createdon, createdby,
            modifiedon, modifiedby, maritalstatus, custstate, custdist, pincode, branchname, branchaddress, branchcode,
            ifsccode, micrcode, bankprint, prefix, gender, religion, category, emailid, mothername, nomineerelation,
            nomineedob, nomineeaddress, nomineestate, nomineecity, namineepincode, initial_deposit, remarks, spousename,
            spouceaadhaarno, acstatus)
        VALUES (customername, aadharnumber, accountnumber, mobilenumber, customerid, dob, nomineename, pannumber,
            acopeningdate, sdwho, passbookissuedate, address, imgurl, createdon, createdby, modifiedon, modifiedby,
            maritalstatus, custstate, custdist, pincode, branchname, branchaddress, branchcode, ifsccode, micrcode,
            bankprint, prefix, gender, religion, category, emailid, mothername, nomineerelation, nomineedob,
            nomineeaddress, nomineestate, nomineecity, namineepincode, initialdeposit, remarks, spousename,
            spouceaadhaarno, acstatus)
        RETURNING allaccount.id INTO id;
    ELSE
        UPDATE sybedex.allaccount a SET customername = customername, aadharnumber = aadharnumber,
            accountnumber = accountnumber, mobilenumber = mobilenumber, customerid = customerid, dob = dob,
            nomineename = nomineename, pannumber = pannumber, acopeningdate = acopeningdate, sdwho = sdwho,
            passbookissuedate = passbookissuedate, address = address, imgurl = imgurl, modifiedon = modifiedon,
            modifiedby = modifiedby, maritalstatus = maritalstatus, custstate = custstate, custdist = custdist,
            pincode = pincode, branchname = branchname, branchaddress = branchaddress, branchcode = branchcode,
            ifsccode = ifsccode, micrcode = micrcode, bankprint = bankprint, prefix = prefix, gender = gender,
            religion = religion, category = category, emailid = emailid, mothername = mothername,
            nomineerelation = nomineerelation, nomineedob = nomineedob, nomineeaddress = nomineeaddress,
            nomineestate = nomineestate, nomineecity = nomineecity, namineepincode = namineepincode,
            initial_deposit = initialdeposit, remarks = remarks, spousename = spousename,
            spouceaadhaarno = spouceaadhaarno, acstatus = acstatus
        WHERE a.id = id;
    END IF;
END $$;

-- Marks the account cancelled: AccountDelete lists those.
CREATE OR REPLACE FUNCTION sybedex.account_delete(id bigint)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE changed integer;
BEGIN
    UPDATE sybedex.allaccount a SET iscancel = true, modifiedon = now() WHERE a.id = id;
    GET DIAGNOSTICS changed = ROW_COUNT;
    RETURN changed;
END $$;

CREATE OR REPLACE FUNCTION sybedex.userpayment_insertupdate(INOUT id integer, img_name varchar, trans_id varchar,
    user_name varchar, pay_amount numeric, imgurl varchar, createdon timestamp, createdby varchar, modifiedon timestamp,
    modifiedby varchar, iscancel boolean, isapprove boolean)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF id = 0 THEN
        INSERT INTO sybedex.userpayment (img_name, trans_id, user_name, pay_amount, img_url, iscancel, isapprove,
            createdon, createdby, modifiedon, modifiedby)
        VALUES (img_name, trans_id, user_name, pay_amount, imgurl, iscancel, isapprove, createdon, createdby,
            modifiedon, modifiedby)
        RETURNING userpayment.id INTO id;
    ELSE
        UPDATE sybedex.userpayment p SET img_name = img_name, trans_id = trans_id, user_name = user_name,
            pay_amount = pay_amount, img_url = imgurl, iscancel = iscancel, isapprove = isapprove,
            modifiedon = modifiedon, modifiedby = modifiedby
        WHERE p.id = id;
    END IF;
END $$;

-- Payments with each payer's ExpiredDate.
CREATE OR REPLACE FUNCTION sybedex.userpayment_getlist(imgurl varchar, searchtext varchar, isapprove integer)
RETURNS TABLE (id integer, img_name varchar, trans_id varchar, user_name varchar, pay_amount numeric(10, 2),
    img_url varchar, iscancel boolean, isapprove boolean, createdon timestamp, createdby varchar,
    expireddate timestamp)
LANGUAGE sql AS $$
    SELECT p.id, p.img_name, p.trans_id, p.user_name, p.pay_amount, p.img_url, p.iscancel, p.isapprove, p.createdon,
        p.createdby, u.expireddate
    FROM sybedex.userpayment p LEFT JOIN sybedex.users u ON u.username = p.user_name
    WHERE NOT p.iscancel
      AND (coalesce($2, '') = '' OR concat_ws(' ', p.user_name, p.trans_id) ILIKE '%' || $2 || '%')
    ORDER BY p.id DESC
$$;

-- Approves the user's payments and renews the user for a year.
CREATE OR REPLACE FUNCTION sybedex.userpayment_approve(username varchar)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE changed integer;
BEGIN
    UPDATE sybedex.userpayment p SET isapprove = true, modifiedon = now() WHERE p.user_name = username AND NOT p.isapprove;
    UPDATE sybedex.users u SET isapproved = true, expireddate = now() + interval '1 year', modifiedon = now()
    WHERE u.username = username;
    GET DIAGNOSTICS changed = ROW_COUNT;
    RETURN changed;
END $$;

CREATE OR REPLACE FUNCTION sybedex.userpayment_delete(id integer)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE changed integer;
BEGIN
    UPDATE sybedex.userpayment p SET iscancel = true, modifiedon = now() WHERE p.id = id;
    GET DIAGNOSTICS changed = ROW_COUNT;
    RETURN changed;
END $$;

-- Forgotten password: the user whose username, mobile number and e-mail are all the ones given.
CREATE OR REPLACE FUNCTION sybedex.user_forgetpasswordvalidate(username varchar, mobilenumber varchar, emailid varchar)
RETURNS SETOF sybedex.users LANGUAGE sql AS $$
    SELECT u.* FROM sybedex.users u WHERE u.username = $1 AND u.mobilenumber = $2 AND u.emailid = $3
$$;

CREATE OR REPLACE FUNCTION sybedex.user_forgetpasswordreset(username varchar, mobilenumber varchar, emailid varchar, password varchar)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE changed integer;
BEGIN
    UPDATE sybedex.users u SET password = password, modifiedon = now()
    WHERE u.username = username AND u.mobilenumber = mobilenumber AND u.emailid = emailid;
    GET DIAGNOSTICS changed = ROW_COUNT;
    RETURN changed;
END $$;
