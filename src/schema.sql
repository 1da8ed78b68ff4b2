-- The tables of the library's database that this program uses, in plainest form.
CREATE TABLE users (
    user_name varchar(50) PRIMARY KEY,
    password varchar(50) NOT NULL,
    default_location varchar(10) NOT NULL
);

CREATE TABLE locations (
    code varchar(10) PRIMARY KEY,
    description varchar(100) NOT NULL
);

CREATE TABLE parameters (
    name varchar(50) PRIMARY KEY,
    value numeric
);

CREATE TABLE vdx_email_settings (
    location_code varchar(10) PRIMARY KEY REFERENCES locations (code),
    pop3_server varchar(100),
    pop3_port integer NOT NULL DEFAULT 110,
    user_name varchar(100),
    password varchar(100)
);

CREATE TABLE ills (
    id serial PRIMARY KEY,
    request_number varchar(50) NOT NULL,
    title varchar(250) NOT NULL,
    author varchar(250) NOT NULL,
    borrower_barcode varchar(50) NOT NULL,
    location_code varchar(10) NOT NULL,
    user_name varchar(50) NOT NULL,
    created timestamp NOT NULL
);
